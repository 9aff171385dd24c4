using System;
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// The user's options, kept as XML in the program's folder of the user's application data. With
/// no saved file each option has the value the main window's designer gives its control.
/// </summary>
public class class_options
{
    public enum tag_engine_type
    {
        engine_type_language,
        engine_type_TTS_SAPI4,
        engine_type_TTS_SAPI5
    }

    public string n_days_before_event = "_n_days days before _event";
    public string no_event_speech = "No events in the following days...";
    public bool play_message_if_noevent_at_windows_startup = false;
    public bool play_welcome_message = true;

    public bool shortcut_launch = true;
    public ushort task_day_interval = 3;
    public ushort task_start_hour = 14;
    public ushort task_start_min = 0;

    public string agent_name = "";
    public bool ballon_on = false;

    public tag_engine_type engine_type = tag_engine_type.engine_type_language;
    public string language = "";
    public string tts_engine = "";
    public string SAPI5_tts_engine = "";
    public bool default_voice = true;
    public string voice_character = "";
    public string voice_context = "";
    public int voice_pitch = 100;
    public int voice_speed = 100;

    /// <summary>
    /// The path of a file in the program's data folder, which is created when missing.
    /// </summary>
    public static string data_file(string file_name)
    {
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EventReminder");
        Directory.CreateDirectory(folder);
        return Path.Combine(folder, file_name);
    }

    public static class_options load()
    {
        string file = data_file("options.xml");
        if (!File.Exists(file))
            return new class_options();
        using (StreamReader reader = new StreamReader(file))
            return (class_options)new XmlSerializer(typeof(class_options)).Deserialize(reader);
    }

    public void save()
    {
        using (StreamWriter writer = new StreamWriter(data_file("options.xml")))
            new XmlSerializer(typeof(class_options)).Serialize(writer, this);
    }
}
