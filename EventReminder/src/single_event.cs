using System;

/// <summary>
/// A yearly date: only the month and the day are kept, so an event comes back every year.
/// </summary>
public class date_event
{
    public int month;
    public int day;

    public date_event()
    {
    }

    public date_event(int month, int day)
    {
        this.month = month;
        this.day = day;
    }

    public bool same_day(date_event other)
    {
        return month == other.month && day == other.day;
    }

    /// <summary>
    /// Days from today to the next time this date comes, 0 when it is today. In a year without
    /// 29 February that day falls on the 28th.
    /// </summary>
    public int days_from(DateTime today)
    {
        DateTime next = in_year(today.Year);
        if (next < today.Date)
            next = in_year(today.Year + 1);
        return (next - today.Date).Days;
    }

    DateTime in_year(int year)
    {
        return new DateTime(year, month, Math.Min(day, DateTime.DaysInMonth(year, month)));
    }

    /// <summary>
    /// The date as the event list shows it and as the event dialog's picker formats it.
    /// </summary>
    public override string ToString()
    {
        return month.ToString("00") + "/" + day.ToString("00");
    }
}

/// <summary>
/// One reminder: who, what, the text read on the day, and how many days before to start warning.
/// </summary>
public class single_event
{
    public string name = "";
    public string event_description = "";
    public string message_to_read = "";
    public date_event date;
    public int day_before;
    public string phone = "";
    public string email = "";
}
