/*
 * Document type codes numbered explicitly from 1 to 12, so zero, the enum default, names no
 * member.
 */
namespace ManagerNexoOnline.ClientApp.Common
{
    enum NexoDocumentsTypes
    {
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
