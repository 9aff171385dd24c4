/*
 * Declares the COM interop types for an animated character control: a character, its speech
 * balloon, the request handle that Play, Speak and Show return, and the delegate for the control's
 * RequestComplete event. Each member's DispId ties it to the dispatch id of the matching COM
 * member. A caller keeps the returned request and later matches its ID against the request passed
 * to the RequestComplete handler, which is how it learns when an animation or speech has finished.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

namespace AgentObjects
{
    [Guid("F5BE8BD3-7DE6-11D0-91FE-00C04FD701A5")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeIdentifier]
    [ComImport]
    public interface IAgentCtlBalloon
    {
    }

    [Guid("F5BE8BD9-7DE6-11D0-91FE-00C04FD701A5")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeIdentifier]
    [ComImport]
    public interface IAgentCtlCharacter
    {
    }

    [Guid("822DB1C0-8879-11D1-9EC6-00C04FD7081F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeIdentifier]
    [ComImport]
    public interface IAgentCtlBalloonEx : IAgentCtlBalloon
    {
        /// <summary>
        /// Bit field of balloon options; class_agent sets or clears bit 1 here to show or hide the
        /// balloon and leaves the other bits as read.
        /// </summary>
        [DispId(16)]
        int Style { get; [param: In] set; }
    }

    [Guid("DE8EF600-2F82-11D1-ACAC-00C04FD97575")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeIdentifier]
    [ComImport]
    public interface IAgentCtlCharacterEx : IAgentCtlCharacter
    {
        /// <summary>
        /// Returns the balloon interface, so setting Style takes a get followed by a set on this
        /// object.
        /// </summary>
        [DispId(23)]
        IAgentCtlBalloonEx Balloon { [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        [DispId(2)]
        bool Visible { get; }

        [DispId(3)]
        short Left { get; set; }
        
        [DispId(4)]
        short Top { get; set; }

        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAgentCtlRequest Play([In, MarshalAs(UnmanagedType.BStr)] string Animation);

        [DispId(14)]
        void Stop([In, MarshalAs(UnmanagedType.Struct), Optional] object Request);

        /// <summary>
        /// Text and Url are VARIANTs; class_agent passes the text with inline voice tags and an
        /// empty Url.
        /// </summary>
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAgentCtlRequest Speak([In, MarshalAs(UnmanagedType.Struct), Optional] object Text, [In, MarshalAs(UnmanagedType.Struct), Optional] object Url);

        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IAgentCtlRequest Show([In, MarshalAs(UnmanagedType.Struct), Optional] object Fast);
        
        [DispId(43)]
        int LanguageID { get; [param: In] set; }
        
        [DispId(47)]
        string TTSModeID { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    ///   Representa a interface DAgentCtlRequest
    /// </summary>
    [Guid("1DAB85C3-803A-11D0-AC63-00C04FD97575")]
    [TypeIdentifier]
    [DefaultMember("ID")]
    [ComImport]
    public interface IAgentCtlRequest
    {
        /// <summary>
        /// Identifies one queued request; RequestComplete handlers compare it with the ID of a
        /// stored request.
        /// </summary>
        [DispId(0)]
        int ID { get; }
    }
    
    /// <summary>
    /// Delegate _AgentEvents_RequestCompleteEventHandler
    /// </summary>
    /// <param name="Request"></param>
    [TypeIdentifier("f5be8bc2-7de6-11d0-91fe-00c04fd701a5", "AgentObjects._AgentEvents_RequestCompleteEventHandler")]
    public delegate void _AgentEvents_RequestCompleteEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Request);
}
