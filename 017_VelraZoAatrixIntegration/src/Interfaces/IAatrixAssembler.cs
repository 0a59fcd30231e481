namespace VelraZo.AatrixIntegration.Interfaces
{
    /// <summary>
    /// An assembler of AATRIX records: it lays out a record's fields in the order its definition gives
    /// (see <see cref="Assembler.GenerateRecordFile"/>).
    /// </summary>
    public interface IAatrixAssembler
    {
    }
}
