/*
 * Holds the commands, hooks and collected values for a credentials recovery flow: commands for
 * continuing, recovering a username and resetting a password, async hooks fired at the start and
 * at the result of each step, and the values gathered along the way.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Bellalin.Mobile.Application.Support.Async.Command;
using Bellalin.Mobile.Models.Authentication;
using Bellalin.Mobile.ViewModels.Operations.Elements;

namespace Bellalin.Mobile.ViewModels.Operations.Recovery
{
	[ExcludeFromCodeCoverage]
	public sealed class CredentialsRecoveryOperationModel : ElementViewModelOperationModel
	{
		public IAsyncCommand ContinueCommand { get; set; }

		/// <summary>
		/// Hooks come in pairs for each step: a start hook taking nothing and a result hook taking
		/// that step's outcome. Username recovery also has a hook for the acquired data.
		/// </summary>
		public Func<Task> OnUsernameRecoveryStarted { get; set; }
		public Func<UsernameRecoveryData, Task> OnUsernameRecoveryDataAcquired { get; set; }
		public Func<ForgottenUsernameResult, Task> OnUsernameRecoveryResult { get; set; }
		public Func<Task> OnForgottenPasswordStarted { get; set; }
		public Func<ForgottenPasswordResult, Task> OnForgottenPasswordResult { get; set; }
		public Func<Task> OnUpdatePasswordStarted { get; set; }
		public Func<UpdatePasswordResult, Task> OnUpdatePasswordResult { get; set; }

		public IAsyncCommand ForgottenUsernameCommand { get; set; }
		public IAsyncCommand ResetPasswordCommand { get; set; }

		/// <summary>
		/// These are plain settable strings with no validation in this class.
		/// </summary>
		public string DiscoveredUsername { get; set; }
		public string DateOfBirth { get; set; }
		public string ActivationCode { get; set; }
	}
}
