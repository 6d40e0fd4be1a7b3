/*
 * Lists outcome codes for printing, queries, Subiekt documents, SQL Server connection, installs on
 * a collector and starting a Subiekt GT instance.
 */
namespace ManagerNexoOnline.ClientApp
{
    public enum Information 
	{
		DocumentPrintingError,
		DocumentPrintedSuccesfull,

		QueryRead,
		SubiektDokumentDone,
		ErrorSubiektDokument,

		QuerySend,
		ErrorQuerySend,

		SqlServerErrorConnected,
		SuccesfullConnectedToSqlServer,
		InstallingProgramOnCollectorError,

		SubiektGtInstanceIsRunning,
		ErrorRunningSubiektGtInstance
  }
}
