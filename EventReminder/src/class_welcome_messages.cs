using System.Collections.Generic;
using System.IO;

/// <summary>
/// The messages the agent may greet with, one a line in the program's data folder.
/// </summary>
public class class_welcome_messages
{
    public List<string> messages = new List<string>();

    public class_welcome_messages()
    {
        string file = class_options.data_file("welcome_messages.txt");
        if (File.Exists(file))
            messages.AddRange(File.ReadAllLines(file));
    }

    public void save()
    {
        File.WriteAllLines(class_options.data_file("welcome_messages.txt"), messages.ToArray());
    }
}
