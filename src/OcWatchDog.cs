/*
 * Disposable scope object that records a description and the local start time when it is
 * constructed.
 */
using System;

public class OcWatchDog : IDisposable
{
    public static void RecordPorcessTime(string desc)
    {

    }

    string mDesc = "";
    DateTime mStartTime;

    public OcWatchDog(string desc)
    {
        mDesc = desc;
        mStartTime = DateTime.Now;
    }

    public void Dispose()
    {

    }
}
