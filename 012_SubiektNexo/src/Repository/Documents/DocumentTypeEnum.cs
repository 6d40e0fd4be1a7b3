/*
 * Numbers the document kinds from 1 to 12, with 0 kept for an unspecified kind.
 */
namespace SubiektNexo.Repository.Documents
{
    internal enum DocumentTypeEnum
    {
        Unspecifed = 0,
        FS = 1, 
        ZK = 2, 
        PW = 3, 
        FZ = 4, 
        WZ = 5,
        IW = 6, 
        IS = 7, 
        MMW = 8, 
        PZ = 9, 
        PA = 10, 
        RW = 11, 
        ZD = 12
    }
}
