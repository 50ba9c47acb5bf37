/*
 * Holds one process-wide object that creates and keeps a Photoshop Application COM object, and
 * reports whether that application has an open, active document.
 */
using System;
using Photoshop;
using _PsEngine = Photoshop.Application;

namespace CsEngine
{
    public class CsApplication
    {
        #region Singleton pattern implementation
        private static CsApplication instance_;
        private static object Object4Lock = new object();

        public static CsApplication Instance
        {
            get
            {
                // The outer test skips the lock once the instance exists; the inner test stops two
                // threads that both passed it from each creating an instance.
                if (instance_ == null)
                {
                    lock (Object4Lock)
                    {
                        if (instance_ == null)
                        {
                            instance_ = new CsApplication();
                        }
                    }
                }
                return instance_;
            }
        }
        #endregion

        private readonly _PsEngine application_;

        public _PsEngine Application
        {
            get
            {
                return application_;
            }
        }

        public bool HasActiveDocument
        {
            get
            {
                // Any exception from the COM calls counts as no active document, so callers get
                // false instead of an error.
                try
                {
                    return Application != null && 0 < Application.Documents.Count &&
                            null != Application.ActiveDocument;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        private CsApplication()
        {
            application_ = new ApplicationClass();
        }
    }
}
