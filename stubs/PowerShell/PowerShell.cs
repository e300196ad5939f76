// Stand-in for Windows PowerShell (System.Management.Automation), which can't be had here.
// Only the types and members that MigrationToolForm uses. A command runs only when the runspace
// holds a script registered under its name; what the script does against Exchange 2013 is
// carried out by ExchangeCommands on the stand-in server data (stubs/Exchange).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation.Runspaces;

namespace System.Management.Automation
{
    /// <summary>A pipeline to run in a runspace.</summary>
    public sealed class PowerShell : IDisposable
    {
        private PowerShell()
        {
        }

        public PSCommand Commands { get; set; }

        public Runspace Runspace { get; set; }

        public static PowerShell Create()
        {
            return new PowerShell();
        }

        public Collection<PSObject> Invoke()
        {
            Collection<PSObject> output = new Collection<PSObject>();
            // Each command runs on its own and all their outputs are appended into one collection.
            // In PowerShell, commands added one after another form a pipeline, each receiving the
            // previous one's output, and only the last one's output is returned.
            foreach (PSCommand.Command command in this.Commands.Commands)
            {
                if (!this.Runspace.HasScript(command.Name))
                {
                    throw new CommandNotFoundException(command.Name);
                }
                foreach (object result in ExchangeCommands.Run(this.Runspace, command.Name, command.Parameters))
                {
                    output.Add(new PSObject(result));
                }
            }
            return output;
        }

        /// <summary>
        /// Does nothing here, whereas PowerShell's Dispose releases the pipeline's resources.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>Commands with their parameters.</summary>
    public sealed class PSCommand
    {
        internal sealed class Command
        {
            internal string Name;
            internal Dictionary<string, object> Parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        }

        internal readonly List<Command> Commands = new List<Command>();

        public PSCommand AddCommand(string command)
        {
            this.Commands.Add(new Command { Name = command });
            return this;
        }

        public PSCommand AddParameter(string parameterName, object value)
        {
            this.Commands[this.Commands.Count - 1].Parameters[parameterName] = value;
            return this;
        }
    }

    /// <summary>An object of a pipeline's output.</summary>
    public class PSObject
    {
        public PSObject(object obj)
        {
            this.BaseObject = obj;
        }

        public object BaseObject { get; private set; }

        public override string ToString()
        {
            return Convert.ToString(this.BaseObject);
        }
    }

    /// <summary>A remote session to an Exchange server.</summary>
    public class PSSession
    {
        internal PSSession(string computerName)
        {
            this.ComputerName = computerName;
        }

        public string ComputerName { get; private set; }

        internal bool Closed { get; set; }
    }

    /// <summary>No command, function or script of that name.</summary>
    public class CommandNotFoundException : Exception
    {
        public CommandNotFoundException(string commandName)
            : base(string.Format("The term '{0}' is not recognized as the name of a cmdlet, function, script file, or operable program.", commandName))
        {
        }
    }
}

namespace System.Management.Automation.Runspaces
{
    /// <summary>What a runspace starts with.</summary>
    public class RunspaceConfiguration
    {
        private RunspaceConfiguration()
        {
            this.Scripts = new RunspaceConfigurationEntryCollection<ScriptConfigurationEntry>();
        }

        public RunspaceConfigurationEntryCollection<ScriptConfigurationEntry> Scripts { get; private set; }

        public static RunspaceConfiguration Create()
        {
            return new RunspaceConfiguration();
        }
    }

    public sealed class RunspaceConfigurationEntryCollection<T> : IEnumerable<T>
    {
        private readonly List<T> entries = new List<T>();

        public void Append(T item)
        {
            this.entries.Add(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return this.entries.GetEnumerator();
        }

        Collections.IEnumerator Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>A script registered under a command name.</summary>
    public sealed class ScriptConfigurationEntry
    {
        public ScriptConfigurationEntry(string name, string definition)
        {
            this.Name = name;
            // The definition is kept but never run: ExchangeCommands chooses what happens from the
            // command's name, whereas PowerShell runs the script's text.
            this.Definition = definition;
        }

        public string Name { get; private set; }

        public string Definition { get; private set; }
    }

    public static class RunspaceFactory
    {
        public static Runspace CreateRunspace(RunspaceConfiguration runspaceConfiguration)
        {
            return new Runspace(runspaceConfiguration);
        }
    }

    public class Runspace : IDisposable
    {
        private readonly RunspaceConfiguration configuration;
        private bool opened;

        internal Runspace(RunspaceConfiguration configuration)
        {
            this.configuration = configuration;
        }

        /// <summary>The server whose session was imported last, as Import-PSSession does.</summary>
        internal string ImportedServer { get; set; }

        public void Open()
        {
            this.opened = true;
        }

        internal bool HasScript(string name)
        {
            if (!this.opened)
            {
                throw new InvalidOperationException("The runspace is not opened.");
            }
            foreach (ScriptConfigurationEntry entry in this.configuration.Scripts)
            {
                if (string.Equals(entry.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public void Dispose()
        {
        }
    }
}
