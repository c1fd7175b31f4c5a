// Stand-in for PowerShell hosting (System.Management.Automation) together with the Microsoft 365 tenant
// its cmdlets reach (Microsoft Teams and SharePoint Online through the modules MicrosoftTeams and
// PnP.PowerShell). Neither a PowerShell runtime for .NET Framework under Mono nor the cloud tenant can be
// had here. This file holds only the hosting members src/SharePoint/clPowerShellUtil.cs and clTeams2022.cs
// use; the scripts added to a PowerShell instance are run by SharePointTenant (SharePointTenant.cs)
// against the teams, members, folders and fields that it keeps.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation.Runspaces;

namespace System.Management.Automation
{
	/// <summary>
	/// One pipeline of scripts on a runspace; Invoke runs them in order and returns what they output.
	/// </summary>
	public sealed class PowerShell : IDisposable
	{
		private PowerShell() { }

		public static PowerShell Create()
		{
			return new PowerShell();
		}

		/// <summary>
		/// The runspace whose session (modules, connections) the scripts run in; a private one when none is set.
		/// </summary>
		public Runspace Runspace { get; set; }

		public PSCommand Commands { get; } = new PSCommand();

		public PSDataStreams Streams { get; } = new PSDataStreams();

		public PowerShell AddScript(string script)
		{
			Commands.Scripts.Add(script ?? "");
			return this;
		}

		/// <summary>
		/// Runs every script added, in order. A failing script writes an ErrorRecord to Streams.Error and
		/// stops the rest, as a terminating error stops a pipeline; the output so far is returned.
		/// </summary>
		public Collection<PSObject> Invoke()
		{
			if (Runspace == null)
			{
				Runspace = RunspaceFactory.CreateRunspace();
				Runspace.Open();
			}
			if (!Runspace.Geopend)
			{
				throw new InvalidOperationException("The runspace is not opened.");
			}
			Collection<PSObject> uitvoer = new Collection<PSObject>();
			foreach (string script in Commands.Scripts)
			{
				try
				{
					foreach (object resultaat in SharePointTenant.VoerUit(Runspace, script))
					{
						uitvoer.Add(new PSObject(resultaat));
					}
				}
				catch (Exception fout)
				{
					Streams.Error.Add(new ErrorRecord(fout));
					break;
				}
			}
			return uitvoer;
		}

		public void Dispose() { }
	}

	/// <summary>
	/// The scripts of a pipeline.
	/// </summary>
	public sealed class PSCommand
	{
		internal List<string> Scripts { get; } = new List<string>();

		public void Clear()
		{
			Scripts.Clear();
		}
	}

	public sealed class PSDataStreams
	{
		public PSDataCollection<ErrorRecord> Error { get; } = new PSDataCollection<ErrorRecord>();
	}

	public class PSDataCollection<T> : Collection<T>
	{
	}

	public class ErrorRecord
	{
		public ErrorRecord(Exception exception)
		{
			Exception = exception;
		}

		public Exception Exception { get; }

		public override string ToString()
		{
			return Exception.Message;
		}
	}

	/// <summary>
	/// Wraps one output object; callers read its properties from BaseObject.
	/// </summary>
	public class PSObject
	{
		public PSObject(object obj)
		{
			BaseObject = obj;
		}

		public object BaseObject { get; }

		public override string ToString()
		{
			return BaseObject?.ToString() ?? "";
		}
	}
}

namespace System.Management.Automation.Runspaces
{
	/// <summary>
	/// A PowerShell session: the modules imported and the tenant connections made in it.
	/// </summary>
	public class Runspace : IDisposable
	{
		internal Runspace() { }

		internal bool Geopend { get; private set; }

		internal HashSet<string> Modules { get; } = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>Set by Connect-MicrosoftTeams.</summary>
		internal bool TeamsVerbonden { get; set; }

		/// <summary>GroupId of the team whose site Connect-PnPOnline connected to; "" when none.</summary>
		internal string PnPSite { get; set; } = "";

		public void Open()
		{
			Geopend = true;
		}

		public void Close()
		{
			Geopend = false;
		}

		public void Dispose()
		{
			Close();
		}
	}

	public static class RunspaceFactory
	{
		public static Runspace CreateRunspace()
		{
			return new Runspace();
		}
	}
}
