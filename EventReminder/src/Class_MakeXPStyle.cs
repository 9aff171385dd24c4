using System.Windows.Forms;

/// <summary>
/// Gives a form's buttons, check boxes, radio buttons, group boxes and labels the system look.
/// </summary>
public class Class_MakeXPStyle
{
    public static void MakeXPStyle(Control parent)
    {
        foreach (Control control in parent.Controls)
        {
            if (control is ButtonBase)
                ((ButtonBase)control).FlatStyle = FlatStyle.System;
            else if (control is GroupBox)
                ((GroupBox)control).FlatStyle = FlatStyle.System;
            else if (control is Label)
                ((Label)control).FlatStyle = FlatStyle.System;
            MakeXPStyle(control);
        }
    }
}
