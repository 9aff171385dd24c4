// Stand-in for the Windows Task Scheduler service, which is not rebuilt here. It hands out the
// task definition objects that the program fills in, and on registration writes the task to a
// text file, <name>.txt, in the TaskScheduler folder of the user's application data, so a run
// shows what was registered. It runs nothing.
using System;
using System.Collections;
using System.Globalization;
using System.IO;

namespace TaskScheduler
{
    public class TaskSchedulerClass : ITaskService, ITaskFolder
    {
        public void Connect(object serverName, object user, object domain, object password)
        {
        }

        public ITaskFolder GetFolder(string Path)
        {
            return this;
        }

        public ITaskDefinition NewTask(uint flags)
        {
            return new TaskDefinition();
        }

        /// <summary>
        /// Refuses a start boundary that is not a date and time, and an interval under one day, as
        /// the service does.
        /// </summary>
        public object RegisterTaskDefinition(string Path, ITaskDefinition pDefinition, int flags, object UserId, object password, _TASK_LOGON_TYPE LogonType, object sddl)
        {
            TaskDefinition task = (TaskDefinition)pDefinition;
            DailyTrigger trigger = (DailyTrigger)task.triggers[0];
            ExecAction action = (ExecAction)task.actions[0];
            DateTime start = DateTime.ParseExact(trigger.StartBoundary, "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
            if (trigger.DaysInterval < 1)
                throw new ArgumentException("The days interval must be at least 1.");
            string folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TaskScheduler");
            Directory.CreateDirectory(folder);
            File.WriteAllLines(System.IO.Path.Combine(folder, Path + ".txt"), new string[] {
                "Name: " + Path,
                "Description: " + task.Description,
                "Author: " + task.Author,
                "Logon type: " + LogonType,
                "Start when available: " + task.StartWhenAvailable,
                "Trigger start: " + start.ToString("yyyy-MM-dd HH:mm"),
                "Every " + trigger.DaysInterval + " days",
                "Program: " + action.Path,
                "Arguments: " + action.Arguments });
            return task;
        }
    }

    /// <summary>
    /// One object answers for the definition and its parts; the program creates only a daily
    /// trigger and a program action.
    /// </summary>
    class TaskDefinition : ITaskDefinition, IRegistrationInfo, IPrincipal, ITaskSettings, ITriggerCollection, IActionCollection
    {
        internal readonly ArrayList triggers = new ArrayList();
        internal readonly ArrayList actions = new ArrayList();

        public IRegistrationInfo RegistrationInfo { get { return this; } }
        public ITriggerCollection Triggers { get { return this; } }
        public ITaskSettings Settings { get { return this; } }
        public IPrincipal Principal { get { return this; } }
        public IActionCollection Actions { get { return this; } }
        public string Description { get; set; }
        public string Author { get; set; }
        public _TASK_LOGON_TYPE LogonType { get; set; }
        public bool StartWhenAvailable { get; set; }

        public ITrigger Create(_TASK_TRIGGER_TYPE2 Type)
        {
            DailyTrigger trigger = new DailyTrigger();
            triggers.Add(trigger);
            return trigger;
        }

        public IAction Create(_TASK_ACTION_TYPE Type)
        {
            ExecAction action = new ExecAction();
            actions.Add(action);
            return action;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return triggers.GetEnumerator();
        }
    }

    class DailyTrigger : IDailyTrigger
    {
        public string Id { get; set; }
        public string StartBoundary { get; set; }
        public string EndBoundary { get; set; }
        public short DaysInterval { get; set; }
    }

    class ExecAction : IExecAction
    {
        public string Path { get; set; }
        public string Arguments { get; set; }
    }
}
