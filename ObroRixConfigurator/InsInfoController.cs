namespace ObroRix.Configurator
{
    /// <summary>
    /// The INS units frmInsInfo shows: its instance number is the value of instanseName.
    /// </summary>
    public class InsInfoController
    {
        public enum instanseName
        {
            main,
            aux
        }
    }
}
