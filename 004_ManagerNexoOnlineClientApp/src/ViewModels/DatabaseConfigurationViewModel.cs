/*
 * Two async commands each run a blocking lookup on a thread-pool thread and then report the
 * outcome to the view model: one lists databases for a fixed name, the other lists SQL servers.
 * After the await, each checks the lookup's IsError and calls either the view model's error method
 * or its success method, never both. The lookup object is created once in the constructor and
 * reused on every execution.
 */
using ManagerNexoOnline.ClientApp.Database;
using ManagerNexoOnline.ClientApp.Interfaces;
using ManagerNexoOnline.ClientApp.Properties;
using ManagerNexoOnline.Common;
using ManagerNexoOnline.Infrastructure;
using ManagerNexoOnline.Network;
using SubiektNexo;
using System.Threading.Tasks;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
	class GetDatabasesCommand : ICommandAsync
	{
		DatabaseConfigurationViewModel _viewModel;
		GettingDatabasesByName _gettingDatabases;
		readonly string _databaseName = "Nexo";

		public GetDatabasesCommand(DatabaseConfigurationViewModel viewModel)
		{
			_viewModel = viewModel;
			_gettingDatabases = new GettingDatabasesByName(_databaseName);
		}

		public async Task Execute(object sender)
		{
			await GetDatabases();

			if (_gettingDatabases.IsError == true)
			{
				_viewModel.ErrorOccuredWhileDownloadingDatabases(_gettingDatabases.Error);
				return;
			}

			_viewModel.DatabasesDownloadedSuccesfully(_gettingDatabases.Databases);
		}

		private async Task GetDatabases()
		{
			// Connection parameters are built inside the background task, so each run reads them
			// anew rather than reusing values from construction.
			await Task.Run(() => _gettingDatabases.Execute(new GetParametersToDatabaseConnection().Do()));
		}
	}

	class GetServersCommand : ICommandAsync
	{
		DatabaseConfigurationViewModel _viewModel;
		GettingSqlServers _gettingSqlServers;

		public GetServersCommand(DatabaseConfigurationViewModel viewModel)
		{
			_viewModel = viewModel;
			_gettingSqlServers = new GettingSqlServers();
		}

		public async Task Execute(object sender)
		{
			await GetServers();

			if (_gettingSqlServers.IsError == true)
			{
				_viewModel.ErrorOccuredWhileDownloadingServers(_gettingSqlServers.Error);
				return;
			}

			_viewModel.ServersDownloadedSuccesfully(_gettingSqlServers.Servers);
		}

		private async Task GetServers()
		{
			await Task.Run(() => _gettingSqlServers.Execute());
		}
	}

}
