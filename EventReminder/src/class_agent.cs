/*
 * Drives one animated character through the agent control: it loads a character file under a key,
 * shows it, plays animations, toggles the balloon, selects a speech engine or language, and speaks
 * text with voice tags. The current character is held in obj_char_ex. While it is null, nearly
 * every method returns early and does nothing. Requests returned by Play and Speak are remembered
 * in fields. ctl_agent_RequestComplete matches incoming requests to them by ID: the end of the
 * hide animation triggers the real unload, and the end of a tracked speech clears the speaking
 * flag. unload_agent waits for those events by pumping Application.DoEvents, so it needs the
 * control's events to be delivered on the calling thread's message loop.
 */
using System;
using AgentObjects;
using System.IO;
using System.Windows.Forms;

public class class_agent
{
    /// <summary>
    /// Bit 1 of Balloon.Style. With Style 6, showing gives 6 | 1 = 7 and hiding gives 7 &amp; ~1 =
    /// 6.
    /// </summary>
    const byte BalloonOn = 1;

    public AgentObjects.Agent ctl_agent = new AgentObjects.Agent();
    /// <summary>
    /// Current character, or null when none is loaded or after real_unload_agent; load sets it.
    /// </summary>
    public IAgentCtlCharacterEx obj_char_ex;

    /// <summary>
    /// Request of the hide animation that unload_agent is waiting on; completing it runs
    /// real_unload_agent.
    /// </summary>
    IAgentCtlRequest hide_request;
    /// <summary>
    /// Last speech request, compared in ctl_agent_RequestComplete to clear agent_being_speaking.
    /// </summary>
    IAgentCtlRequest speak_request;
    /// <summary>
    /// Set by real_unload_agent; the wait loop in unload_agent ends when it becomes true.
    /// </summary>
    bool agent_unloaded;
    string unload_agent_key;
    private bool agent_being_unlading;
    /// <summary>
    /// True only after speak(text, true) started a speech; unload_agent waits until RequestComplete
    /// clears it.
    /// </summary>
    private bool agent_being_speaking;
    /// <summary>
    /// These four tags and default_voice only shape text for engines where use_SAPI5 is false; a
    /// zero number or empty string adds no tag.
    /// </summary>
    public string chrtag;
    public string ctxtag;
    public int pittag;
    public int spdtag;
    public bool default_voice;

    /// <summary>
    /// When true, each speak call first cancels whatever the character still has queued.
    /// </summary>
    public bool speak_stop_actions;
    /// <summary>
    /// Chosen by change_tts_engine from the id's first character and cleared by change_language; it
    /// selects XML markup or backslash tags in speak.
    /// </summary>
    private bool use_SAPI5;

    public class_agent()
    {
        // Without this subscription no request would complete, so unload_agent and the speaking
        // wait would never end.
        ctl_agent.RequestComplete += new _AgentEvents_RequestCompleteEventHandler(ctl_agent_RequestComplete);
    }

    #region AgentObjects
    public void Show(bool bFast)
    {
        if (obj_char_ex != null)
        {
            obj_char_ex.Show(bFast);
        }
    }

    public IAgentCtlCharacterEx load()
    {
        return load("");
    }

    public IAgentCtlCharacterEx load(string agent_name)
    {
        return load(agent_name, "unique_agent");
    }

    public IAgentCtlCharacterEx load(string agent_name, bool show_agent)
    {
        return load(agent_name, "unique_agent", show_agent);
    }

    public IAgentCtlCharacterEx load(string agent_name, string key_agent)
    {
        return load(agent_name, key_agent, true);
    }

    public IAgentCtlCharacterEx load(string agent_name, string key_agent, bool show_agent)
    {
        try
        {
            // An empty name, or a file that does not exist, makes the control load with a null
            // path instead of a file.
            if (agent_name != "")
            {
                // Relative names resolve against the executable's folder: "chars\\a.acs" with the
                // program in C:\App becomes C:\App\chars\a.acs.
                if (!Path.IsPathRooted(agent_name))
                {
                    string exe_agent_name = Application.ExecutablePath;
                    string exe_agent_path = Path.GetDirectoryName(exe_agent_name);
                    string full_agent_name = Path.GetFullPath(Path.Combine(exe_agent_path,agent_name));
                    agent_name = full_agent_name;
                }

                if (File.Exists(agent_name))
                    ctl_agent.Characters.Load(key_agent, agent_name);
                else
                    ctl_agent.Characters.Load(key_agent, null);
            }
            else
                ctl_agent.Characters.Load(key_agent, null);

            obj_char_ex = ctl_agent.Characters[key_agent];
            if (show_agent)
            {
                if (obj_char_ex!=null)
                    obj_char_ex.Show(false);
            }

            agent_unloaded = false;
            return obj_char_ex;
        }
        catch (Exception e)
        {
            // A failure returns null. obj_char_ex keeps whatever was assigned before the failure.
            if (e is FileNotFoundException || e is DirectoryNotFoundException)
                MessageBox.Show(null, e.Message+"\r\nChoose another agent file in Startup Options / Agent Options", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show(null, e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        return null;
    }

    public void unload_agent()
    {
        unload_agent("unique_agent");
    }

    public void unload_agent(string key_agent)
    {
        try
        {
            if (obj_char_ex == null)
                return;

            // Holds the unload until a speech started with speak(text, true) completes; DoEvents
            // lets RequestComplete run and clear the flag.
            while (agent_being_speaking) // wait but at least does the events!
            {
                Application.DoEvents();
            }

            // DoEvents can re-enter this method, so a second call while one unload is in progress
            // leaves at once.
            if (agent_being_unlading)
                return; // to avoid booth objects will try to unload, in crossing events

            // Cancelling first lets the hide animation start right away instead of queuing behind
            // earlier requests.
            obj_char_ex.Stop(null); // clear the queue for all playing commands
            // Kept in a field because real_unload_agent usually runs later, from the
            // RequestComplete event.
            unload_agent_key = key_agent;

            agent_being_unlading = true;
            
            hide_request = play("hide");
            // No hide request exists when play failed, so nothing would ever complete; unload
            // immediately instead.
            if (hide_request == null)
                real_unload_agent();

            // Spins until real_unload_agent, called here or from the event, sets agent_unloaded.
            while(!agent_unloaded)
            {
                Application.DoEvents(); // wait but at least does the events!
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Unloads the character and resets the fields, so a later load starts from a clean state and a
    /// new unload_agent call is no longer blocked.
    /// </summary>
    private void real_unload_agent()
    {
        try
        {
            ctl_agent.Characters.Unload(unload_agent_key);
            obj_char_ex = null;
            hide_request = null;
            agent_unloaded = true;
            agent_being_unlading = false;
        }
        catch { }
    }

    /// <summary>
    /// Returns the queued request, or null when no character is loaded or Play throws.
    /// </summary>
    public IAgentCtlRequest play(string animation)
    {
        IAgentCtlRequest obj_request = null;
        try
        {
            if (obj_char_ex == null)
                return null;

            obj_request = obj_char_ex.Play(animation);
        }
        catch
        { }

        return obj_request;
    }

    public void show_ballon(bool show)
    {
        if (show)
            show_ballon();
        else
            hide_ballon();
    }

    public void show_ballon()
    {
        if (obj_char_ex == null)
            return;

        // Read-modify-write of the style, so only bit 1 changes.
        obj_char_ex.Balloon.Style = obj_char_ex.Balloon.Style | BalloonOn;
    }

    public void hide_ballon()
    {
        if (obj_char_ex == null)
            return;

        obj_char_ex.Balloon.Style = obj_char_ex.Balloon.Style & ~BalloonOn;
    }

    /// <summary>
    /// Looks up an engine id for the description and applies it as change_tts_engine does.
    /// </summary>
    public void change_tts_engine_from_description(string tts_engine_description)
    {
        change_tts_engine(class_language_and_tts_engine.get_associated_TTSModeID(tts_engine_description));
    }

    public void change_tts_engine(string tts_engine_id)
    {
        try
        {
            // An id starting with '{' selects the backslash-tag path in speak, and any other id
            // selects XML markup. The flag is set even with no character loaded. An empty id
            // throws here before anything changes, and the error is ignored.
            use_SAPI5 = tts_engine_id[0] != '{';
            
            if (obj_char_ex == null)
                return;

            obj_char_ex.TTSModeID = tts_engine_id;

            string default_TTSModeID = obj_char_ex.TTSModeID;
        }
        catch(Exception e)
        {
            // Only that one COM error code shows a message; every other failure is dropped
            // silently.
            if (e is System.Runtime.InteropServices.ExternalException)
            {
                System.Runtime.InteropServices.ExternalException ex_external_exception = (System.Runtime.InteropServices.ExternalException)e;

                if (ex_external_exception.ErrorCode == unchecked((int)0x80042013)) // an unexisting or unsuported language
                {
                    MessageBox.Show(null, e.Message + "\r\nPlease download it at http://www.microsoft.com/msagent/downloads/user.asp", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }

    public void change_language(string language_description)
    {
        // A language change always switches speak back to backslash tags.
        use_SAPI5 = false;
        change_language(class_language_and_tts_engine.get_associated_languageID(language_description));
    }

    public void change_language(int languageID)
    {
        try
        {
            if (obj_char_ex == null)
                return;

            obj_char_ex.LanguageID = languageID;
        }
        catch (Exception e)
        {
            if (e is System.Runtime.InteropServices.ExternalException)
            {
                System.Runtime.InteropServices.ExternalException ex_external_exception = (System.Runtime.InteropServices.ExternalException)e;

                if (ex_external_exception.ErrorCode == unchecked((int)0x80042012)) // an unexisting or unsuported language
                {
                    MessageBox.Show(null, e.Message + "\r\nPlease download it at http://www.microsoft.com/msagent/downloads/user.asp", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
    
	public void speak(string text)
    {
        try
        {
            if (text == "")
                return;

            if (obj_char_ex == null)
                return;

            // Speech is refused while an unload is waiting for its hide animation.
            if (agent_being_unlading)
                return;

            if (speak_stop_actions)
                obj_char_ex.Stop(null); // clear the queue for all playing commands

            // Speaking to a hidden character would not be seen, so it is shown first.
            if (!obj_char_ex.Visible)
                obj_char_ex.Show(false);

            if (use_SAPI5)
            {
                // "Hi" becomes <volume level="100"><rate absspeed="-1">Hi</rate></volume>.
                text = "<volume level=\"100\"><rate absspeed=\"-1\">" + text + "</rate></volume>";
            }
            else
            {
                // Each tag is prepended, so the last one added ends up first. With pittag 100,
                // spdtag 150, chrtag "Whisper" and ctxtag "", "Hi" becomes
                // \Vol=65535\\chr=Whisper\\spd=150\\pit=100\Hi.
                if (!default_voice)
                {
                    if (pittag > 0)
                        text = "\\pit=" + pittag + "\\" + text;

                    if (spdtag > 0)
                        text = "\\spd=" + spdtag + "\\" + text;

                    if (chrtag != "")
                        text = "\\chr=" + chrtag + "\\" + text;

                    if (ctxtag != "")
                        text = "\\ctx=" + ctxtag + "\\" + text;
                }
                // Added for every non-SAPI5 speech, including with default_voice.
                text = "\\Vol=" + 65535 + "\\" + text;
            }

            // Stored so RequestComplete can recognise the end of this speech.
            speak_request = obj_char_ex.Speak(text, "");
        }
        catch
        { 
        }
    }

    public void speak(string text, bool dont_close_if_not_finished)
    {
        // Cleared first so that, when speak returns early, an older request cannot make the wait
        // flag true.
        speak_request = null;
        speak(text);
        // Only a speech that was started can complete, so only then is there anything to wait for.
        agent_being_speaking = dont_close_if_not_finished && speak_request != null;
    }

    /// <summary>
    /// Both checks run independently; a request matching neither stored request is ignored.
    /// </summary>
    private void ctl_agent_RequestComplete(object Request)
    {
        IAgentCtlRequest agRequest = (IAgentCtlRequest)Request;

        if (hide_request != null && agRequest.ID == hide_request.ID) // end of the hide animation, unloading...
            real_unload_agent();

        if (speak_request != null && agRequest.ID == speak_request.ID) // end of the speech
            agent_being_speaking = false;
    }

 #endregion
}
