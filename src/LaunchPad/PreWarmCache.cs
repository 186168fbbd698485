/*
 * Preload hook that the application host calls before the first request. It writes start, finish
 * and any error messages to the trace. Exceptions are caught and traced, so a failure here does
 * not stop the preload from returning.
 */
using System.Web.Hosting;
using System.Diagnostics;
using System;
using System.IO;
using System.Web;


namespace LaunchPad
{
    public class PreWarmCache : IProcessHostPreloadClient
    {
        public void Preload(string[] parameters)
        {
            try
            {

                Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : launchpad Preload1");
                System.IO.Directory.GetCurrentDirectory();
                Trace.WriteLine(DateTime.Now.ToString("hh:mm:ss.fff") + " : launchpad Preload Complete");
            }

            catch (Exception exp)
            {
                Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : launchpad Error of Preload " + exp.Message);

            }
            Trace.WriteLine(DateTime.Now.ToLongTimeString() + " : launchpad Preload Finish");

        }
    }
}
