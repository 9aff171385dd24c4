/*
 * Declares COM interop types for the Windows task scheduler API: the service, a folder, a task
 * definition with its registration info, triggers, actions, settings and principal, and the enums
 * these take. The service has to be connected before GetFolder or NewTask is used. NewTask returns
 * an empty definition whose collections build the task. Their Create methods return the base
 * ITrigger or IAction, which is cast to IDailyTrigger or IExecAction according to the type
 * requested. The finished definition is handed to ITaskFolder.RegisterTaskDefinition, which stores
 * it under a name. The enum values and DispIds are fixed by the COM type library, so changing any
 * of them breaks the calls.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

namespace TaskScheduler
{
    /// <summary>
    /// Representa a enumeração _TASK_ACTION_TYPE
    /// </summary>
    [TypeIdentifier("e34cb9f1-c7f7-424c-be29-027dcc09363a", "TaskScheduler._TASK_ACTION_TYPE")]
    public enum _TASK_ACTION_TYPE
    {
        /// <summary>
        ///   Representa a enumeração de TASK_ACTION_EXEC
        /// </summary>
        TASK_ACTION_EXEC = 0,
        /// <summary>
        ///   Representa a enumeração de TASK_ACTION_COM_HANDLER
        /// </summary>
        TASK_ACTION_COM_HANDLER = 5,
        /// <summary>
        ///   Representa a enumeração de TASK_ACTION_SEND_EMAIL
        /// </summary>
        TASK_ACTION_SEND_EMAIL,
        /// <summary>
        ///   Representa a enumeração de TASK_ACTION_SHOW_MESSAGE
        /// </summary>
        TASK_ACTION_SHOW_MESSAGE
    }

    /// <summary>
    /// Representa a interface IActionCollection
    /// </summary>
    [Guid("02820E19-7B98-4ED2-B2E8-FDCCCEFF619B")]
    [TypeIdentifier]
    [DefaultMember("Item")]
    [ComImport]
    public interface IActionCollection : IEnumerable
    {
        /// <summary>
        /// Adds a new action of the given type and returns it; for TASK_ACTION_EXEC the result can
        /// be cast to IExecAction. The action enum jumps from 0 to 5, so the implicit members that
        /// follow are 6 and 7.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAction Create([In] _TASK_ACTION_TYPE Type);
    }
    
    /// <summary>
    /// Representa a interface IDailyTrigger
    /// </summary>
    [Guid("126C5CD8-B288-41D5-8DBF-E491446ADC5C")]
    [TypeIdentifier]
    [ComImport]
    public interface IDailyTrigger : ITrigger
    {
        /// <summary>
        /// Optional identifier of this trigger within the task.
        /// </summary>
        [DispId(2)]
        string Id { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// Date and time the trigger first fires, as a string in the
        /// year-month-dayThour:minute:second form the task scheduler parses; an unparsable value
        /// fails when the task is registered.
        /// </summary>
        [DispId(5)]
        string StartBoundary { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// Date and time after which the trigger no longer fires; leaving it empty means no end.
        /// </summary>
        [DispId(6)]
        string EndBoundary { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// Days between runs: 1 fires every day and 2 fires every other day.
        /// </summary>
        [DispId(25)]
        short DaysInterval { get; [param: In] set; }
    }
    
    /// <summary>
    /// Representa a interface IExecAction
    /// </summary>
    [Guid("4C3D624D-FD6B-49A3-B9B7-09CB3CD3F047")]
    [TypeIdentifier]
    [ComImport]
    public interface IExecAction : IAction
    {
        /// <summary>
        /// Program the action runs; a path containing spaces is passed as it stands.
        /// </summary>
        [DispId(10)]
        string Path { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// Command line passed to the program in Path, as one string.
        /// </summary>
        [DispId(11)]
        string Arguments { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
    
    /// <summary>
    /// Representa a interface IPrincipal
    /// </summary>
    [Guid("D98D51E5-C9B4-496A-A9C1-18980261CF0F")]
    [TypeIdentifier]
    [ComImport]
    public interface IPrincipal
    {
        /// <summary>
        /// How the task logs on when it runs; this takes the same _TASK_LOGON_TYPE values as
        /// RegisterTaskDefinition.
        /// </summary>
        [DispId(4)]
        _TASK_LOGON_TYPE LogonType { get; [param: In] set; }
    }
    
    /// <summary>
    /// Representa a interface IRegistrationInfo
    /// </summary>
    [Guid("416D8B73-CB41-4EA1-805C-9BE9A5AC4A74")]
    [TypeIdentifier]
    [ComImport]
    public interface IRegistrationInfo
    {
        /// <summary>
        /// Free text shown with the task.
        /// </summary>
        [DispId(1)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// Name recorded as the task's creator.
        /// </summary>
        [DispId(2)]
        string Author { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// Representa a interface ITaskService
    /// </summary>
    [Guid("2FABA4C7-4DA9-4013-9697-20CC3FD40F85")]
    [TypeIdentifier]
    [DefaultMember("TargetServer")]
    [ComImport]
    public interface ITaskService
    {
        /// <summary>
        /// Opens an existing folder by path; "\\" is the root folder of the library.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITaskFolder GetFolder([In, MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Returns a blank definition to fill in; the flags argument is reserved and takes 0.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITaskDefinition NewTask([In] uint flags);
        
        /// <summary>
        /// With every argument omitted, this connects to the local machine as the current user.
        /// </summary>
        [DispId(4)]
        void Connect([In, MarshalAs(UnmanagedType.Struct), Optional] object serverName, [In, MarshalAs(UnmanagedType.Struct), Optional] object user, [In, MarshalAs(UnmanagedType.Struct), Optional] object domain, [In, MarshalAs(UnmanagedType.Struct), Optional] object password);
    }
    
    /// <summary>
    /// Representa a interface ITaskSettings
    /// </summary>
    [Guid("8FD4711D-2D02-4C8C-87E3-EFF699DE127E")]
    [TypeIdentifier]
    [ComImport]
    public interface ITaskSettings
    {
        /// <summary>
        /// When true, a start time missed because the machine was off or the service was busy is
        /// made up as soon as possible.
        /// </summary>
        [DispId(10)]
        bool StartWhenAvailable { get; [param: In] set; }
    }

    /// <summary>
    /// Representa a interface ITriggerCollection
    /// </summary>
    [Guid("85DF5081-1B24-4F32-878A-D9D14DF4CB77")]
    [TypeIdentifier]
    [DefaultMember("Item")]
    [ComImport]
    public interface ITriggerCollection : IEnumerable
    {
        /// <summary>
        /// Adds a trigger of the given type; with TASK_TRIGGER_DAILY the result can be cast to
        /// IDailyTrigger.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ITrigger Create([In] _TASK_TRIGGER_TYPE2 Type);
    }

    /// <summary>
    /// Representa a enumeração _TASK_LOGON_TYPE
    /// </summary>
    [TypeIdentifier("e34cb9f1-c7f7-424c-be29-027dcc09363a", "TaskScheduler._TASK_LOGON_TYPE")]
    public enum _TASK_LOGON_TYPE
    {
        TASK_LOGON_NONE = 0,
        TASK_LOGON_PASSWORD = 1,
        TASK_LOGON_S4U = 2,
        /// <summary>
        /// Runs the task only in the session of a logged-on user, so no password needs to be
        /// stored.
        /// </summary>
        TASK_LOGON_INTERACTIVE_TOKEN = 3,
        TASK_LOGON_GROUP = 4,
        TASK_LOGON_SERVICE_ACCOUNT = 5,
        TASK_LOGON_INTERACTIVE_TOKEN_OR_PASSWORD = 6
    }

    /// <summary>
    /// Representa a enumeração _TASK_TRIGGER_TYPE2
    /// </summary>
    [TypeIdentifier("e34cb9f1-c7f7-424c-be29-027dcc09363a", "TaskScheduler._TASK_TRIGGER_TYPE2")]
    public enum _TASK_TRIGGER_TYPE2
    {
        /// <summary>
        /// Values follow the type library; 10 has no member here, so SESSION_STATE_CHANGE is 11.
        /// </summary>
        TASK_TRIGGER_EVENT = 0,
        TASK_TRIGGER_TIME = 1,
        TASK_TRIGGER_DAILY = 2,
        TASK_TRIGGER_WEEKLY = 3,
        TASK_TRIGGER_MONTHLY = 4,
        TASK_TRIGGER_MONTHLYDOW = 5,
        TASK_TRIGGER_IDLE = 6,
        TASK_TRIGGER_REGISTRATION = 7,
        TASK_TRIGGER_BOOT = 8,
        TASK_TRIGGER_LOGON = 9,
        TASK_TRIGGER_SESSION_STATE_CHANGE = 11
    }

    /// <summary>
    /// Representa a interface IAction
    /// </summary>
    [Guid("BAE54997-48B1-4CBE-9965-D6BE263EBEA4")]
    [TypeIdentifier]
    [ComImport]
    public interface IAction
    {
    }

    /// <summary>
    /// Representa a interface ITrigger
    /// </summary>
    [Guid("09941815-EA89-4B5B-89E0-2A773801FAC3")]
    [TypeIdentifier]
    [ComImport]
    public interface ITrigger
    {
    }

    /// <summary>
    /// Representa a interface ITaskDefinition
    /// </summary>
    [Guid("F5BC8FC5-536D-4F77-B852-FBC1356FDEB6")]
    [TypeIdentifier]
    [ComImport]
    public interface ITaskDefinition
    {
        /// <summary>
        /// Holds the description and author shown for the task.
        /// </summary>
        [DispId(1)]
        IRegistrationInfo RegistrationInfo { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Collection whose Create adds triggers to this definition.
        /// </summary>
        [DispId(2)]
        ITriggerCollection Triggers { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Task-wide options such as StartWhenAvailable.
        /// </summary>
        [DispId(7)]
        ITaskSettings Settings { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Account and logon type the task runs under.
        /// </summary>
        [DispId(12)]
        IPrincipal Principal { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Collection whose Create adds the actions to run.
        /// </summary>
        [DispId(13)]
        IActionCollection Actions { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Representa a interface ITaskFolder
    /// </summary>
    [Guid("8CFAC062-A080-4C15-9A88-AA7C2AF80DFC")]
    [TypeIdentifier]
    [ComImport]
    public interface ITaskFolder
    {
        /// <summary>
        /// Saves the definition under Path in this folder; flags take TASK_CREATION values, and
        /// the registered task comes back.
        /// </summary>
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        object RegisterTaskDefinition([In, MarshalAs(UnmanagedType.BStr)] string Path, [In, MarshalAs(UnmanagedType.Interface)] ITaskDefinition pDefinition, [In] int flags, [In, MarshalAs(UnmanagedType.Struct)] object UserId, [In, MarshalAs(UnmanagedType.Struct)] object password, [In] _TASK_LOGON_TYPE LogonType, [In, MarshalAs(UnmanagedType.Struct), Optional] object sddl);
    }
}
