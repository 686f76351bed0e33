/*
 * Adapts ZipTools.UnzipCallback to a delegate. OnFinished runs the base handling first and then
 * passes the result to the Action<bool> given to the constructor, if one was given. The pre- and
 * post-entry hooks simply defer to the base class.
 */
using ICSharpCode.SharpZipLib.Zip;

using System;
using UnityEngine;

public class UnzipCallback : ZipTools.UnzipCallback
{
    public Action<bool> OnUnzipFinishEvent;


    public UnzipCallback(Action<bool> handler)
    {
        this.OnUnzipFinishEvent = handler;
    }

    override public void OnFinished(bool _result)
    {
        base.OnFinished(_result);
        if (OnUnzipFinishEvent != null)
        {
            OnUnzipFinishEvent(_result);
        }
    }

    override public void OnPostUnzip(ZipEntry _entry)
    {
        base.OnPostUnzip(_entry);
    }

    override public bool OnPreUnzip(ZipEntry _entry)
    {
        return base.OnPreUnzip(_entry);
    }
}
