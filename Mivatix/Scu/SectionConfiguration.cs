using System;
using System.Globalization;
using System.Xml;
using Mivatix.Ibs;

namespace Mivatix.Scu {
	/// <summary>
	///   This class holds configuration information about a boom-section.
	/// </summary>
	public class SectionConfiguration {
		/// <summary>
		///   Proprietary message A Pdu format.
		/// </summary>
		private const byte MSG_PROPRIETARY = 239;

		/// <summary>
		///   Default value of the data used in IBS messages.
		/// </summary>
		private const float DEFAULT_SCALE = 0.005f;

		/// <summary>
		///   High resolution value of the data used in IBS messages.
		/// </summary>
		private const float HIGHRES_SCALE = 0.001f;

		/// <summary>
		///   Identifier for section.
		/// </summary>
		public byte ID;

		/// <summary>
		///   Section width.
		/// </summary>
		public float Width;

		/// <summary>
		///   Vehicle offset.
		/// </summary>
		public PointF ERPOffset;

		/// <summary>
		///   Defining if this is an extreme section of the boom and need extra attention in the step-processing.
		/// </summary>
		public bool IsEndSection;

		/// <summary>
		///   Defining if this is center section of the boom and need extra attention in the step-processing.
		/// </summary>
		public bool IsCenterSection;

		#region Public Methods
		/// <summary>
		///   Unpacks a ContourSpecifyDataIbs-message and fills its
		///   corresponding variables.
		/// </summary>
		/// <param name="message"> IBS-message that should be unpacked.</param>
		public void FromIbsMessage(IbsMessage message) {
			// When the first data byte is 38, values are read at 0.001 per bit; otherwise at 0.005
			// per bit.
			float scale = message.Data[0] == 38 ? HIGHRES_SCALE : DEFAULT_SCALE;
			ID = message.Data[1];

			// Y comes before X in the payload. Offsets are signed 16-bit values and the width is
			// unsigned, all little-endian as BitConverter gives on the usual platforms.
			ERPOffset.Y = BitConverter.ToInt16(message.Data, 2) * scale;
			ERPOffset.X = BitConverter.ToInt16(message.Data, 4) * scale;
			Width = BitConverter.ToUInt16(message.Data, 6) * scale;
		}

		/// <summary>
		///   Creates an ContourSpecifyData-message and fills its variables.
		/// </summary>
		/// <param name="sourceAddress"> Address of source.</param>
		/// <param name="destinationAddress"> Address of destination.</param>
		/// <returns> Ibs message ContourSpecifyData.</returns>
		public IbsMessage ToIbsMessage(byte sourceAddress, byte destinationAddress) {
			var pgn = new IbsParameterGroupNumber();
			pgn.PDU_Format = MSG_PROPRIETARY;
			pgn.PDU_Specific = destinationAddress;

			var csc = new IbsMessage();
			csc.DLC = 8;
			csc.Priority = IbsPriority.Lowest;
			csc.SourceAddress = sourceAddress;
			csc.ParameterGroupNumber = pgn;
			csc.Data = new byte[csc.DLC];
			csc.Data[0] = (byte)IbsProprietaryMessage.MivatixNodeSectionStructure;
			csc.Data[1] = ID;

			// Always written at the default 0.005 scale, so an offset must lie within about ±163.8
			// to fit in Int16. Convert.ToInt16 rounds, and throws an OverflowException for values
			// out of range.
			Array.Copy(BitConverter.GetBytes(
				Convert.ToInt16(ERPOffset.Y / DEFAULT_SCALE)), 0, csc.Data, 2, 2);
			Array.Copy(BitConverter.GetBytes(
				Convert.ToInt16(ERPOffset.X / DEFAULT_SCALE)), 0, csc.Data, 4, 2);
			// Width is written as Int16 but read back as UInt16, so only widths up to about 163.8
			// survive a round trip.
			Array.Copy(BitConverter.GetBytes(
				Convert.ToInt16(Width / DEFAULT_SCALE)), 0, csc.Data, 6, 2);

			return csc;
		}

		/// <summary>
		///   Unpacks a xml-element fills its corresponding variables.
		/// </summary>
		/// <param name="node"> Xml-element that should be unpacked.</param>
		public void FromXmlElement(XmlNode node) {
			// Fields whose element or attribute is missing keep their current values.
			var tmp = SelectText(node, "@ID");
			if (tmp != null) ID = Convert.ToByte(tmp);
			tmp = SelectText(node, "ERP/@X");
			if (tmp != null) ERPOffset.X = Convert.ToSingle(tmp, CultureInfo.InvariantCulture);
			tmp = SelectText(node, "ERP/@Y");
			if (tmp != null) ERPOffset.Y = Convert.ToSingle(tmp, CultureInfo.InvariantCulture);
			tmp = SelectText(node, "Width");
			if (tmp != null) Width = Convert.ToSingle(tmp, CultureInfo.InvariantCulture);
		}

		/// <summary>
		///   Creates an xml-element and fills its variables.
		/// </summary>
		/// <param name="doc"> Xml-document.</param>
		/// <returns> Xml-node.</returns>
		public XmlNode ToXmlElement(XmlDocument doc) {
			var parent = doc.CreateElement("Section");
			parent.SetAttribute("ID", ID.ToString());
			XmlElement child = doc.CreateElement("ERP");
			child.SetAttribute("X", ERPOffset.X.ToString("F3", CultureInfo.InvariantCulture));
			child.SetAttribute("Y", ERPOffset.Y.ToString("F3", CultureInfo.InvariantCulture));
			parent.AppendChild(child);
			child = doc.CreateElement("Width");
			child.InnerText = Width.ToString("F3", CultureInfo.InvariantCulture);
			parent.AppendChild(child);
			return parent;
		}
		#endregion Public Methods

		private static string SelectText(XmlNode node, string xpath) {
			XmlNode selected = node.SelectSingleNode(xpath);
			return selected != null ? selected.InnerText : null;
		}
	}
}
