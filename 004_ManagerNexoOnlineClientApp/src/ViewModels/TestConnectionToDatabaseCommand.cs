/*
 * Tests the database connection on a background task and reports the outcome to a
 * DatabaseConfigurationViewModel. Execute awaits the test, then reads IsError on the test object
 * to choose the error or success callback.
 */
using ManagerNexoOnline.ClientApp.Interfaces;
using ManagerNexoOnline.ClientApp.Database;
using System.Threading.Tasks;
using ManagerNexoOnline.Infrastructure;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
    class TestConnectionToDatabaseCommand : ICommandAsync
    {
        private readonly DatabaseConfigurationViewModel _viewModel;
        private readonly TestConnectionToDatabase _testConnectionToDatabase;

        public TestConnectionToDatabaseCommand(DatabaseConfigurationViewModel viewModel)
        {
            _viewModel = viewModel;
            // One test object is made per command and reused on every Execute.
            _testConnectionToDatabase = new TestConnectionToDatabase();
        }

        public async Task Execute(object sender)
        {
            await CheckConnectionToDatabase();

            // After the await, the callbacks run on the caller's captured synchronization context.
            if (_testConnectionToDatabase.IsError)
                _viewModel.SqlServerErrorConnected(_testConnectionToDatabase.Error);
            else
                _viewModel.SuccesfullConnectedToSqlServer();
        }

        private async Task CheckConnectionToDatabase()
        {
            // Both the parameter lookup and its cast run inside Task.Run; a failing cast faults
            // the task and surfaces at the await.
            await Task.Run(() => _testConnectionToDatabase.Execute((IDatabaseConnectionParameters)new GetParametersToDatabaseConnection().Do()));
        }
    }
}
