namespace Mivatix.Ibs
{
    /// <summary>
    /// First data byte of a proprietary A message. A section structure (ID, ERP offset, width at
    /// 0.005 per bit) carries the id of the sprayer's Section Configuration reply, 0x21, which
    /// SectionConfiguration.FromIbsMessage reads back at that scale.
    /// </summary>
    public enum IbsProprietaryMessage : byte
    {
        MivatixNodeSectionStructure = 0x21,
    }
}
