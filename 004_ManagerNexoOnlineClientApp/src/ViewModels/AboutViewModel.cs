/*
 * Two commands hand a fixed web address and a mail link to Process.Start; both ignore the sender
 * argument and add no error handling.
 */
using ManagerNexoOnline.ClientApp.Interfaces;
using System.Diagnostics;

namespace ManagerNexoOnline.ClientApp.ViewModels
{
	class GoToWebsiteCommand : ICommand
	{
		public void Execute(object sender)
		{
			ProcessStartInfo sInfo = new ProcessStartInfo("www.vendor.example");
			Process.Start(sInfo);
		}
	}

	class SendEmailCommand : ICommand
	{
		public void Execute(object sender)
		{
			ProcessStartInfo sInfo = new ProcessStartInfo("mailto:info@vendor.example");
			Process.Start(sInfo);
		}
	}


}
