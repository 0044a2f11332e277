using System;
using System.Collections.Generic;
using System.IO;

namespace Mivatix.Flash
{
    public class SrecParser
    {
        public class FlashDataStruct
        {
            public uint FlashAddress;
            public List<byte> FlashData;

            public FlashDataStruct()
            {
                this.FlashData = new List<byte>();
            }
        }
        
        /// <summary>
        /// Parse appends to this text and never clears it, so calling Parse again repeats the
        /// header.
        /// </summary>
        public string HeaderRecord { get; private set; }

        /// <summary>
        /// Each pair of hex digits becomes one character of the header; an odd-length string makes
        /// Substring throw, which Parse reports as UnsupportedFileType.
        /// </summary>
        private bool parseBlockHeader(string sHeaderString)
        {
            // Parse string to get hex values (we want to parse 2 chars to get 1 uint8)
            for (int i = 0; i < sHeaderString.Length; i += 2)
            {
                // The hex string is converted directly to a character
                HeaderRecord += (char)System.Convert.ToUInt16(
                                        sHeaderString.Substring(i, 2), 16);
            }

            return true;
        }

        // This enconding simplify the switch code
        private enum RecordType
        {
            S0BlockHeader2 = 0,
            S1DataSequence2 = 1,
            S2DataSequence3 = 2, 
            S3DataSequence4 = 3,
            S5RecordCount2 = 5,
            S7EndOfBlock4 = 7,
            S8EndOfBlock3 = 8,
            S9EndOfBlock2 = 9
        }

        public enum SrecParserErrorType
        {
            NoError,
            UnsupportedFileType,
            UnsupportedSrecRecordType,
            NoConsecutiveAddressesInFile
        }

        // Length of recordType and byteCount ("Sn" + 2 hex chars)
        private const int RECORD_OFFSET = 4;

        private uint maxDataBytesPerAddress;
        private string fileName;
        private uint totalDataSize;

        private bool bfileParsed = false;
        /// <summary>
        /// Parse never clears this list, so a second call adds chunks to the existing ones.
        /// </summary>
        private List<FlashDataStruct> flashDataList = new List<FlashDataStruct>();
        private uint currentIndex = 0;

        public SrecParser(String file, uint aMaxDataBytesPerAddress)
        {
            if (File.Exists(file))
            {
                this.fileName = file;
                maxDataBytesPerAddress = aMaxDataBytesPerAddress;

                // Only even chunk sizes are accepted, so full chunks keep an even start address
                // even across the alignment step.
                if (aMaxDataBytesPerAddress % 2 != 0)
                {
                    throw new System.ArgumentOutOfRangeException();
                }
            }
            else
            {
                throw new System.IO.FileNotFoundException(file);
            }
        }

        public SrecParserErrorType Parse()
        {
            try
            {
                String line;
                bool bProcessLine;
                StreamReader file = new StreamReader(this.fileName);
                FlashDataStruct currentFlashData = new FlashDataStruct();

                totalDataSize = 0;

                // Read the whole file
                while ((line = file.ReadLine()) != null)
                {
                    bProcessLine = true;

                    // Only interest in S Records
                    if (line.ToUpper().StartsWith("S"))
                    {
                        // Only one hex digit is read for the type; a digit outside the enum, such
                        // as S4 or S6, hits the default case and stops parsing.
                        byte bRecordType = System.Convert.ToByte(line.Substring(1, 1), 16);
                        byte bByteCount = System.Convert.ToByte(line.Substring(2, 2), 16);
                        byte bAddressByteCount = 0;

                        // Check SRecord Type
                        switch ((RecordType)bRecordType)
                        {
                            case RecordType.S0BlockHeader2:
                                {
                                    // Strip away recordType, byteCount and address
                                    line = line.Remove(0, RECORD_OFFSET + 4);
                                    // Strip away checksum
                                    line = line.Remove(line.Length - 2);

                                    parseBlockHeader(line);
                                    bProcessLine = false;
                                    break;
                                }
                            case RecordType.S1DataSequence2: 
                                {
                                    bAddressByteCount = 2;
                                    break;
                                }
                            case RecordType.S2DataSequence3:
                                {
                                    bAddressByteCount = 3;
                                    break;
                                }
                            case RecordType.S3DataSequence4:
                                {
                                    bAddressByteCount = 4;
                                    break;
                                }
                            // Adds the open chunk even if it is empty or was already filled and
                            // stored; the empty-tail check after the loop removes the empty case.
                            // A file without an end record has its last partial chunk stored after the loop.
                            case RecordType.S7EndOfBlock4:
                            case RecordType.S8EndOfBlock3:
                            case RecordType.S9EndOfBlock2:
                                {
                                    // add current struct to list
                                    flashDataList.Add(currentFlashData);
                                    bProcessLine = false;
                                    break;
                                }
                            
                            case RecordType.S5RecordCount2:
                                {
                                    bProcessLine = false;
                                    break;
                                }
                            default:
                                {
                                    return SrecParserErrorType.UnsupportedSrecRecordType;
                                }
                        }

                        // File additional handling
                        if (bProcessLine)
                        {
                            // Address starts at chari 5 and has a length of bAddressByteCount * 2
                            uint address = System.Convert.ToUInt32(line.Substring(4, bAddressByteCount * 2), 16);
                            // Strip away recordType, byteCount and address
                            line = line.Remove(0, bAddressByteCount * 2 + RECORD_OFFSET);
                            // Strip away checksum
                            line = line.Remove(line.Length - 2);

                            // check if the data fits on a new one or on the current struct
                            if (currentFlashData.FlashData.Count > 0 &&
                                    currentFlashData.FlashAddress + currentFlashData.FlashData.Count != address)
                            {
                                // A gap in addresses closes the current chunk, so each stored
                                // chunk covers one consecutive address range.
                                flashDataList.Add(currentFlashData);
                                currentFlashData = new FlashDataStruct();
                            }

                            // A fresh chunk after a full one already has its address preset; only
                            // a chunk opened by a gap or at file start takes the record address.
                            if (currentFlashData.FlashData.Count == 0)
                            {
                                // if it is the first time
                                // then set the start address
                                currentFlashData.FlashAddress = address;
                            }

                            // Parse string to get hex values (we want to parse 2 chars to get 1 uint8)
                            for (UInt16 i = 0; i < line.Length; i += 2)
                            {
                                // Once a chunk holds maxDataBytesPerAddress bytes it is stored at
                                // once below, so this check is a guard; every data byte of the
                                // record is otherwise counted into totalDataSize.
                                if (currentFlashData.FlashData.Count != maxDataBytesPerAddress)
                                {
                                    // To avoid confusion due to Endian problems
                                    // The hex string is converted directly to a byte (uint8)
                                    currentFlashData.FlashData.Add(System.Convert.ToByte(
                                                                            line.Substring(i, 2), 16));
                                    totalDataSize += 1;
                                }

                                // add struct to list, if we have enought data bytes (2 or 4) per address                                                                
                                if (currentFlashData.FlashData.Count == maxDataBytesPerAddress)
                                {
                                    // copy current Address and then add the number of des bytes per address 
                                    uint lCurrentAddress = currentFlashData.FlashAddress;
                                    flashDataList.Add(currentFlashData);

                                    // prepare next struct
                                    currentFlashData = new FlashDataStruct();
                                    // The follow-on chunk starts where the full one ends. With a
                                    // chunk size of 4 and a chunk at 0x1000, the next starts at
                                    // 0x1004, so a record crossing the boundary continues without
                                    // an address gap.
                                    currentFlashData.FlashAddress = lCurrentAddress + maxDataBytesPerAddress;
                                }

                            }
                        }
                    }
                }

                if (currentFlashData.FlashData.Count > 0 && !flashDataList.Contains(currentFlashData))
                {
                    flashDataList.Add(currentFlashData);
                }

                // sometimes the last struct is empty (because bad SREC files) so remove it
                if (flashDataList[flashDataList.Count - 1].FlashData.Count == 0)
                {
                    flashDataList.RemoveAt(flashDataList.Count - 1);
                }
 
                // sometimes file are not sorted (depending on which compiler/linker you are using)
                flashDataList.Sort(new Comparison<FlashDataStruct>(SortListByAddress));

                // In case of an odd byte count
                // After sorting the list, move the next value to the previous buffer
                // Do a loop over all 32 Bit aligned data values to assure that
                // the G82027 Flash Driver can do a 32 Bit read access on speacial address values
                for (int i = 0; i < flashDataList.Count - 1; i++)
                {
                    FlashDataStruct thisStruct = flashDataList[i];
                    FlashDataStruct nextStruct = flashDataList[i + 1];

                    // if flash data from thisStruct does not end on an even address (and a byte still fits in a frame)
                    if ((thisStruct.FlashAddress + thisStruct.FlashData.Count) % 2 != 0 && thisStruct.FlashData.Count < maxDataBytesPerAddress)
                    {
                        // check if addresses are consecutive
                        if (nextStruct.FlashAddress == (thisStruct.FlashAddress + thisStruct.FlashData.Count))
                        {
                            // add first byte from nextStruct to thisStruct
                            thisStruct.FlashData.Add(nextStruct.FlashData[0]);

                            // remove the first element from the next struct (because it is added to the other struct)
                            nextStruct.FlashData.RemoveAt(0);

                            // if it is already empty then remove the struct
                            if (nextStruct.FlashData.Count == 0)
                            {
                                // After removal the element at i + 1 is a chunk not yet checked
                                // against thisStruct; the loop moves on to it as the next
                                // thisStruct, so at most one byte is borrowed per pair.
                                flashDataList.RemoveAt(i + 1);
                            }
                            else
                            {
                                // adjust next struct start address  
                                nextStruct.FlashAddress += 1;
                            }
                        }
                    }

                }

                // Data getters return results only after this flag is set; a failed Parse leaves
                // it false.
                this.bfileParsed = true;

                return SrecParserErrorType.NoError;

            }
            catch (System.Exception)
            {
                return SrecParserErrorType.UnsupportedFileType;
            }
        }


        private static int SortListByAddress(FlashDataStruct struct1, FlashDataStruct struct2)
        {
            return struct1.FlashAddress.CompareTo(struct2.FlashAddress);
        }

        public bool ResetDataList()
        {
            if (!bfileParsed)
            {
                return false;
            }
            else
            {
                currentIndex = 0;

                return true;
            }
        }

        public uint GetDataSize()
        {
            if (!bfileParsed)
            {
                return 0;
            }
            else
            {
                return totalDataSize;
            }
        }

        /// <summary>
        /// Does not check bfileParsed; before a successful Parse it returns whatever the list
        /// holds, or null once the list is used up.
        /// </summary>
        public FlashDataStruct GetNextDataStruct()
        {
            if (currentIndex < flashDataList.Count)
            {
                // Returns the stored chunk itself, not a copy, so changes made by the caller
                // affect later passes after ResetDataList.
                return flashDataList[(int)currentIndex++];
            }
            else
            {
                return null;
            }
        }
    }
}
