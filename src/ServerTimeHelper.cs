/*
 * Estimates server time in milliseconds by anchoring the local clock to the server timestamp from
 * the last ping/pong exchange, and builds calendar queries, schedule checks and display strings on
 * that estimate. The sync state is static, so every instance reads the same clock. Until
 * UpdateTime runs, both bases are zero and CurServerTime equals local time. Schedule checks pack
 * the current time into decimal integers (HHMM, DHHMM, MMDDHHMM) and compare them with configured
 * values of the same shape. Two instance StringBuilders are cleared and reused on each formatting
 * call.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;

public class ServerTimeHelper
{
    /// <summary>
    /// IsTrigger_BeginTime and IsTrigger_EndTime cast their int argument to this enum, and any
    /// value they don't list makes them return false.
    /// </summary>
    public enum ETimeType
    {
        EForever = -1, //永远不过期
        EEveryDay = 0,
        EEveryWeek = 1,
        EFixedTime = 2,
        EIntervalMinutes = 3,
        ETimeBucket = 4,
        EDayOfWeek = 5,
        ETxtTips = 6,
        EDailyAtFive = 7,
    };
    /// <summary>
    /// Milliseconds: the local time elapsed since the last sync, added to the server base. With a
    /// local base of 5000, a server base of 90000 and a local time of 5200, the result is 90200.
    /// </summary>
    public static long CurServerTime
    {
        get { return CurLocalTime - m_LocalBaseTime + m_ServerBaseTime; }
    }
    public static long CurLocalTime
    {
        // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds since year 1 on the
        // local clock.
        get { return System.DateTime.Now.Ticks / 10000; }
    }
    private static long m_ServerBaseTime;
    private static long m_LocalBaseTime;
    /// <summary>
    /// UpdateTime treats zero as "no sample yet" and takes the first measurement as is.
    /// </summary>
    private static int m_Latency;  //本地和服务端时间差 ms
    private string hourPrix;
    private int curHour;
    private int curMinute;
    private string minutePrix;

    StringBuilder stringBuilder = new StringBuilder();

    /// <summary>
    /// pingTime must be a CurLocalTime reading from when the ping was sent. Half the round trip is
    /// taken as the one-way delay and averaged with the previous estimate. With a ping at 1000 and
    /// a reply at 1200, the delay is 100, and with a prior latency of 60 it becomes 80. The server
    /// base is then pongTime plus that delay.
    /// </summary>
    public static void UpdateTime(long pingTime, long pongTime)
    {
        m_LocalBaseTime = CurLocalTime;
        int diffTime = (int)(m_LocalBaseTime - pingTime) / 2;
        if (m_Latency == 0)
        {
            m_Latency = diffTime;
        }
        else
        {
            m_Latency = (m_Latency + diffTime) / 2;
        }
        m_ServerBaseTime = pongTime + m_Latency;
    }
    public static int GetPingTime(long pingTime)
    {
        // Returns the smoothed one-way delay in ms from UpdateTime.
        return m_Latency;
    }
    /// <summary>
    /// Seconds from midnight of 1970-01-01 in the local zone to the given time.
    /// </summary>
    public static double ConvertDateTimeInt(System.DateTime time)
    {
        System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        return (time - startTime).TotalSeconds;
    }
    public System.DateTime GetNewDateTime(long tick)
    {
        return new DateTime(tick);
    }
    public System.DateTime GetCurDateTime()
    {
        // Turns the millisecond estimate back into ticks to build a DateTime.
        return new DateTime(CurServerTime * 10000);
    }
    public long ConvertDataTimeToLong(System.DateTime dt)
    {
        System.DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        TimeSpan toNow = dt.Subtract(dtStart);
        long lTime = toNow.Ticks;
        // Dropping the last four digits of a positive tick count equals dividing by 10000, giving
        // milliseconds since the local-zone epoch: 123456789 becomes 12345.
        lTime = long.Parse(lTime.ToString().Substring(0, lTime.ToString().Length - 4));
        return lTime;
    }
    /// <summary>
    /// nTime is seconds, formatted as minutes:seconds with the seconds zero-padded: 125 gives
    /// "2:05", 45 gives "0:45" and 7 gives "0:07".
    /// </summary>
    public string GetFormatTimeSFM(int nTime)
    {
        string strTime = "";
        if (nTime / 60 > 0)
        {
            int nMin = nTime / 60;
            int nSec = nTime % 60;
            if (nSec > 9)
            {
                return string.Format("{0}:{1}", nMin, nSec);
            }
            else
            {
                return string.Format("{0}:0{1}", nMin, nSec);
            }
        }
        else
        {
            int nSec = nTime % 60;
            strTime = strTime + "0:";
            if (nSec > 9)
            {
                return string.Format("{0}{1}", strTime, nSec);
            }
            else
            {
                return string.Format("{0}{1}{2}", strTime, "0", nSec);
            }
        }
    }

    public string getStrTime()
    {
        // Reads the local clock, not server time, to build "HH:mm" text: 9:05 gives "09:05".
        curHour = System.DateTime.Now.Hour;
        hourPrix = "";
        if (curHour < 10)
        {
            hourPrix = "0";
        }

        curMinute = System.DateTime.Now.Minute;
        minutePrix = "";
        if (curMinute < 10)
        {
            minutePrix = "0";
        }
        stringBuilder.Clear();
        stringBuilder.Append(hourPrix);
        stringBuilder.Append(curHour);
        stringBuilder.Append(":");
        stringBuilder.Append(minutePrix);
        stringBuilder.Append(curMinute);
        return stringBuilder.ToString();
    }

    StringBuilder sb = new StringBuilder();
    public string SetEnterBtnCoordinate(int x, int z)
    {
        // Joins the two ints with a dot: x=3, z=12 gives "3.12".
        sb.Clear();
        sb.Append(x);
        sb.Append(".");
        sb.Append(z);
        return sb.ToString();
    }

    public int GetCurDay()
    {
        return GetCurDateTime().Day;
    }
    public int GetCurMinute()
    {
        return GetCurDateTime().Minute;
    }
    public int GetCurHour()
    {
        return GetCurDateTime().Hour;
    }
    public int GetMillisecond()
    {
        return GetCurDateTime().Millisecond;
    }
    public int GetCurSecond()
    {
        return GetCurDateTime().Second;
    }
    public int GetYearWithTicks(long ticks)
    {
        return new System.DateTime(ticks).Year;
    }
    public int GetMonthWithTicks(long ticks)
    {
        return new System.DateTime(ticks).Month;
    }
    public int GetDayWithTicks(long ticks)
    {
        return new System.DateTime(ticks).Day;
    }
    public int GetMinuteWithTicks(long ticks)
    {
        return new System.DateTime(ticks).Minute;
    }
    public int GetHourWithTicks(long ticks)
    {
        return new System.DateTime(ticks).Hour;
    }
    public int GetMillisecondWithTicks(long ticks)
    {
        return new System.DateTime(ticks).Millisecond;
    }
    public int GetCurSecondWithTicks(long ticks)
    {
        return new System.DateTime(ticks).Second;
    }

    public int GetMinuteWithDateTime(System.DateTime dateTime)
    {
        return dateTime.Minute;
    }
    public int GetHourWithDateTime(System.DateTime dateTime)
    {
        return dateTime.Hour;
    }
    public int GetMillisecondWithDateTime(System.DateTime dateTime)
    {
        return dateTime.Millisecond;
    }
    public int GetSecondWithDateTime(System.DateTime dateTime)
    {
        return dateTime.Second;
    }
    public float GetCurTime()
    {
        return Time.time;
    }

    public void SetTimeScale(float scale)
    {
        Time.timeScale = scale;
    }

    public float GetCurFixTime()
    {
        return Time.fixedTime;
    }
    public float GetCurDeltaTime()
    {
        return Time.deltaTime;
    }

    public long GetDiffSecond(long origalSecond)
    {
        // The argument is compared with CurServerTime, so it is in milliseconds, and the result is
        // whole seconds until that moment, negative once it has passed.
        return (origalSecond - CurServerTime) / 1000;
    }

    // 检测开始时间
    public bool IsTrigger_BeginTime(int nType, int nBeginTime)
    {
        // Shapes of nBeginTime: daily and text-tip types use HHMM, weekly uses DHHMM with Monday=1
        // through Sunday=7, and fixed uses MMDDHHMM. Wednesday 14:30 packs to 31430.
        bool bEffect = false;
        DateTime dateTime = GetCurDateTime();
        switch ((ETimeType)nType)
        {
            case ETimeType.EEveryDay:
            case ETimeType.ETxtTips:
                {
                    if (dateTime.Hour * 100 + dateTime.Minute >= nBeginTime)
                    {
                        bEffect = true;
                    }
                }
                break;
            case ETimeType.EEveryWeek:
                {
                    // Sunday is mapped from 0 to 7, so a week runs from Monday to Sunday in
                    // ascending order.
                    if ((dateTime.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)dateTime.DayOfWeek) * 10000 + dateTime.Hour * 100 + dateTime.Minute >= nBeginTime)
                    {
                        bEffect = true;
                    }
                }
                break;
            case ETimeType.EFixedTime:
                {
                    if (dateTime.Month * 1000000 + dateTime.Day * 10000 + dateTime.Hour * 100 + dateTime.Minute >= nBeginTime)
                    {
                        bEffect = true;
                    }
                }
                break;
            case ETimeType.EDayOfWeek:
                {
                    // Only the day is checked, against the raw DayOfWeek value where Sunday is 0;
                    // the hour and minute digits of nBeginTime are ignored.
                    if (((int)dateTime.DayOfWeek) == nBeginTime / 10000)
                    {
                        bEffect = true;
                    }
                }
                break;
        }
        return bEffect;
    }

    // 检测截至时间
    public bool IsTrigger_EndTime(int nType, int nEndTime)
    {
        bool bEffect = false;
        DateTime dateTime = GetCurDateTime();
        switch ((ETimeType)nType)
        {
            case ETimeType.EEveryDay:
            case ETimeType.ETxtTips:
                {
                    // The daily end bound is inclusive, while the weekly and fixed checks below
                    // use a strict less-than.
                    if (dateTime.Hour * 100 + dateTime.Minute <= nEndTime)
                    {
                        bEffect = true;
                    }
                }
                break;
            case ETimeType.EEveryWeek:
                {
                    if ((dateTime.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)dateTime.DayOfWeek) * 10000 + dateTime.Hour * 100 + dateTime.Minute < nEndTime)
                    {
                        bEffect = true;
                    }
                }
                break;
            case ETimeType.EFixedTime:
                {
                    if (dateTime.Month * 1000000 + dateTime.Day * 10000 + dateTime.Hour * 100 + dateTime.Minute < nEndTime)
                    {
                        bEffect = true;
                    }
                }
                break;
        }
        return bEffect;
    }

    // 检测是否在时间内
    public bool IsInOpenTime(int nType, int nStartTime, int nEndTime)
    {
        bool bEffect = false;
        DateTime dateTime = GetCurDateTime();
        // The raw cases 0, 1 and 2 use the EEveryDay, EEveryWeek and EFixedTime shapes. The daily
        // range includes both ends, and the other two exclude the end. Any other type counts as
        // open. For the fixed type, month 3, day 5 at 09:00 packs to 3050900.
        switch (nType)
        {
            case 0:                 //开服时间
                {
                    int nCurTime = dateTime.Hour * 100 + dateTime.Minute;
                    if (nCurTime >= nStartTime && nCurTime <= nEndTime)
                    {
                        bEffect = true;
                    }
                }
                break;
            case 1:                 //周
                {
                    int nDayOfWeek = dateTime.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)dateTime.DayOfWeek;
                    int nCurTime = nDayOfWeek * 10000 + dateTime.Hour * 100 + dateTime.Minute;
                    if (nCurTime >= nStartTime && nCurTime < nEndTime)
                    {
                        bEffect = true;
                    }
                }
                break;
            case 2:                 // 固定时间
                {
                    int nCurTime = dateTime.Month * 1000000 + dateTime.Day * 10000 + dateTime.Hour * 100 + dateTime.Minute;
                    if (nCurTime >= nStartTime && nCurTime < nEndTime)
                    {
                        bEffect = true;
                    }
                }
                break;
            default:
                bEffect = true;
                break;
        }
        return bEffect;
    }

    /// <summary>
    /// Returns a key for the current refresh period, so callers detect a refresh when it differs
    /// from the stored one. Case 4 is the calendar day as YYMMDD. Case 0 is the same with time
    /// shifted back 5 hours, so the day turns at 05:00. Case 1 is the week index from CalcWeekData,
    /// and case 2 is that index with the 5-hour shift. Any other eType returns the input unchanged.
    /// </summary>
    public int CheckRefreshTime(int nLastRefreshTime, int eType)
    {
        DateTime curDateTime = GetCurDateTime();
        switch (eType)
        {
            case 4:
                {
                    int nDay = curDateTime.Year % 100 * 10000 + curDateTime.Month * 100 + curDateTime.Day;
                    if (nDay != nLastRefreshTime)
                    {
                        nLastRefreshTime = nDay;
                    }
                }
                break;
            case 1:
                {
                    //计算周
                    int nDayOfWeek = CalcWeekData(curDateTime);
                    if (nDayOfWeek != nLastRefreshTime)
                    {
                        nLastRefreshTime = nDayOfWeek;
                    }
                }
                break;
            case 2://5点周长
                {
                    int nDayOfWeek = CalcWeekData(curDateTime.AddHours(-5));
                    if (nDayOfWeek != nLastRefreshTime)
                    {
                        nLastRefreshTime = nDayOfWeek;
                    }
                }
                break;
            case 3:
                {
                    int nDay = curDateTime.Year % 100 * 10000 + curDateTime.Month * 100 + curDateTime.Day;
                    // The half-day slot is picked from the local hour while the date comes from
                    // server time. For a day key D, 13:00 gives D*100+18, and 19:00 gives the next
                    // day's key *100+12.
                    if (DateTime.Now.Hour >= 18)
                    {
                        DateTime infoTomorrow = curDateTime.AddDays(1);
                        nDay = infoTomorrow.Year % 100 * 10000 + infoTomorrow.Month * 100 + infoTomorrow.Day;
                        nDay = nDay * 100 + 12;
                    }
                    else if (DateTime.Now.Hour >= 12)
                    {
                        nDay = nDay * 100 + 18;
                    }
                    else
                    {
                        nDay = nDay * 100 + 12;
                    }
                    if (nLastRefreshTime != nDay)
                    {
                        nLastRefreshTime = nDay;
                    }
                }
                break;
            case 0:
                {
                    var newTime = curDateTime.AddHours(-5);
                    int nDay = newTime.Year % 100 * 10000 + newTime.Month * 100 + newTime.Day;
                    if (nDay != nLastRefreshTime)
                    {
                        nLastRefreshTime = nDay;
                    }
                }
                break;
        }
        return nLastRefreshTime;
    }

    public int GetDaysGapToNow(int nYear, int nMonth, int nDay)
    {
        // The DateTime constructor throws on an invalid date. The result is whole days, truncated
        // toward zero and negative for future dates.
        DateTime info = new DateTime(nYear, nMonth, nDay);
        return (int)(GetCurDateTime() - info).TotalDays;
    }

    public int GetDaysGapToNow(long nTicks)
    {
        DateTime info = new DateTime(nTicks);
        return (int)(GetCurDateTime() - info).TotalDays;
    }

    public int GetYYYYMMDD(long nTicks)
    {
        var info = new DateTime(nTicks);
        return info.Year * 10000 + info.Month * 100 + info.Day;
    }

    public int GetYYYYMMDDHH(long nTicks)
    {
        // A tick count of zero or less falls back to the current server time. The packed value
        // fits an int for years up to 2147.
        var info = new DateTime(nTicks > 0 ? nTicks : CurServerTime * 10000);
        return info.Year * 1000000 + info.Month * 10000 + info.Day * 100 + info.Hour;
    }

    private static int CalcWeekData(DateTime dateTime)
    {
        // The reference day is a Monday at midnight, so the index advances each Monday at 00:00,
        // or 05:00 when the caller shifts the time.
        DateTime jsKaiShi = new DateTime(1980, 1, 7, 0, 0, 0);
        int nDayCount = (int)(dateTime - jsKaiShi).TotalDays;
        return nDayCount / 7;
    }

    /// <summary>
    /// Input is seconds. Over 24 hours gives whole hours ("30h"), over 1 hour gives hours and
    /// padded minutes (7500 gives "2h05m"), and otherwise minutes and padded seconds (75 gives
    /// "1m15s", 9 gives "9s"). Exactly 3600 gives "60m00s".
    /// </summary>
    public string FormatTime(double fResidueTime)
    {
        string prefix = "";
        double timeHour = fResidueTime / 3600.0f;
        if (timeHour > 24.0f)
        {
            prefix = ((int)timeHour) + "h";
        }
        else if (timeHour > 1.0f)
        {
            int nTotalMinutes = (int)(fResidueTime / 60f);
            int nHours = nTotalMinutes / 60;
            int nMinutes = nTotalMinutes % 60;
            if (nHours > 0)
            {
                prefix += nHours + "h" + (nMinutes > 9 ? nMinutes + "m" : "0" + nMinutes + "m");
            }
            else
            {
                prefix += nMinutes + "m";
            }
        }
        else
        {
            int nTotalSeconds = (int)fResidueTime;
            int nMinutes = nTotalSeconds / 60;
            int nSeconds = nTotalSeconds % 60;
            if (nMinutes > 0)
            {
                prefix += nMinutes + "m" + (nSeconds > 9 ? nSeconds + "s" : "0" + nSeconds + "s");
            }
            else
            {
                prefix += "" + nSeconds + "s";
            }
        }
        return prefix;
    }

    private TimeSpan GetTimeSpanBy2Ticks(long tick1, long tick2)
    {
        var time1 = GetNewDateTime(tick1);
        var time2 = GetNewDateTime(tick2);
        // Positive when tick1 is later than tick2.
        return time1 - time2;
    }

    /// <summary>
    /// 获取2个Ticks的分钟差
    /// </summary> 
    public int GetTimeSpanBy2Ticks2Minute(long tick1, long tick2)
    {
        // Minutes is the minute component of the span, not the total: a gap of 2 h 5 min gives 5.
        return GetTimeSpanBy2Ticks(tick1, tick2).Minutes;
    }

    public int GetTimeSpanBy2Ticks2Seconds(long tick1, long tick2)
    {
        return GetTimeSpanBy2Ticks(tick1, tick2).Seconds;
    }
    public int GetTimeSpanBy2Ticks2Milliseconds(long tick1, long tick2)
    {
        return GetTimeSpanBy2Ticks(tick1, tick2).Milliseconds;
    }
    public int GetTimeSpanBy2Ticks2Totalseconds(long tick1, long tick2)
    {
        // This one truncates the total, so a 2 h 5 min gap gives 7500.
        return (int)GetTimeSpanBy2Ticks(tick1, tick2).TotalSeconds;
    }

    /// <summary>
    /// 根据时间获取Tick
    /// </summary>
    public long GetDataTimeTicks(int hours, int minutes, int seconds,
        bool isSameDay = true, int year = -1, int month = -1, int day = -1)
    {
        // With isSameDay, any of year, month or day left at -1 is taken from the current server
        // date. Otherwise all three must be real values, since -1 is out of range for DateTime and
        // throws.
        if (isSameDay)
        {
            var dateTime = GetCurDateTime();
            var xYear = year == -1 ? dateTime.Year : year;
            var xMonth = month == -1 ? dateTime.Month : month;
            var xDay = day == -1 ? dateTime.Day : day;

            return new DateTime(xYear, xMonth, xDay, hours, minutes, seconds).Ticks;
        }
        return new DateTime(year, month, day, hours, minutes, seconds).Ticks;
    }

    /// <summary>
    /// 剩余分秒
    /// </summary>
    public void SetLabelWithMinuteAndSecond(UILabel label, long endTimeTicks, long curTimeTicks)
    {
        // Only the minute and second components are shown, so hours are dropped: 65 min 7 s shows
        // "05:07".
        var timeSpan = new TimeSpan(endTimeTicks - curTimeTicks);
        label.text = (timeSpan.Minutes > 9 ? "" : "0") + timeSpan.Minutes + ":" + (timeSpan.Seconds > 9 ? "" : "0") + timeSpan.Seconds;
    }

    public long GetCurDataTimeTicks()
    {
        // Local clock ticks, unaffected by server sync.
        return System.DateTime.Now.Ticks;
    }

    public static DateTime GeDateTimeAddMintes(long time, float min)
    {
        // time is in ticks and min may be fractional.
        return new DateTime(time).AddMinutes(min);
    }
}
