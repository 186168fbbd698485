// STAND-IN: replaces the Elmah error-logging library, which no package source here serves.
// Only what the portal calls: the ErrorLog module and its Filtering event, Error, ErrorLog and
// ErrorSignal. Errors go to errors.log in the run folder (StandInRunFolder appSetting).
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Text;
using System.Web;

namespace Elmah
{
    public class ExceptionFilterEventArgs : EventArgs
    {
        public ExceptionFilterEventArgs(Exception argException, object argContext)
        {
            Exception = argException;
            Context = argContext;
        }

        public Exception Exception { get; private set; }
        public object Context { get; private set; }
        public bool Dismissed { get; private set; }

        public void Dismiss()
        {
            Dismissed = true;
        }
    }

    public delegate void ExceptionFilterEventHandler(object sender, ExceptionFilterEventArgs args);

    /// <summary>
    /// Logs unhandled and signalled errors. Handlers of Filtering (Global.asax's ErrorLog_Filtering
    /// when registered under the name ErrorLog) may dismiss an error before it is logged.
    /// </summary>
    public class ErrorLogModule : IHttpModule
    {
        public event ExceptionFilterEventHandler Filtering;

        public void Init(HttpApplication argApplication)
        {
            argApplication.Error += (sender, e) =>
            {
                HttpContext context = ((HttpApplication)sender).Context;
                LogException(context.Server.GetLastError(), context);
            };
        }

        public void LogException(Exception argException, HttpContext argContext)
        {
            if (argException == null)
                return;
            ExceptionFilterEventArgs args = new ExceptionFilterEventArgs(argException, argContext);
            Filtering?.Invoke(this, args);
            if (!args.Dismissed)
                ErrorLog.GetDefault(argContext).Log(new Error(argException, argContext));
        }

        public void Dispose()
        {
        }
    }

    public class Error
    {
        public Error(Exception argException, HttpContext argContext)
        {
            Exception = argException;
            Time = DateTime.Now;
            Form = new NameValueCollection(argContext.Request.Form);
        }

        public Exception Exception { get; private set; }
        public DateTime Time { get; private set; }
        public NameValueCollection Form { get; private set; }
    }

    public class ErrorLog
    {
        private static readonly object ovLock = new object();

        public static ErrorLog GetDefault(HttpContext argContext)
        {
            return new ErrorLog();
        }

        public string FilePath
        {
            get
            {
                string folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    ConfigurationManager.AppSettings["StandInRunFolder"] ?? "run"));
                Directory.CreateDirectory(folder);
                return Path.Combine(folder, "errors.log");
            }
        }

        /// <summary>Appends the error and the request's form values.</summary>
        public void Log(Error argError)
        {
            StringBuilder text = new StringBuilder();
            text.AppendFormat("{0:yyyy-MM-dd HH:mm:ss} {1}", argError.Time, argError.Exception).AppendLine();
            foreach (string key in argError.Form.AllKeys)
                text.AppendFormat("  {0}={1}", key, argError.Form[key]).AppendLine();
            lock (ovLock)
                File.AppendAllText(FilePath, text.ToString());
        }
    }

    /// <summary>Hands an error that the code caught to the application's ErrorLog module.</summary>
    public class ErrorSignal
    {
        private readonly HttpContext ovContext;

        private ErrorSignal(HttpContext argContext)
        {
            ovContext = argContext;
        }

        public static ErrorSignal FromCurrentContext()
        {
            return new ErrorSignal(HttpContext.Current);
        }

        public void Raise(Exception argException)
        {
            HttpModuleCollection modules = ovContext.ApplicationInstance.Modules;
            foreach (string name in modules.AllKeys)
            {
                ErrorLogModule module = modules[name] as ErrorLogModule;
                if (module != null)
                    module.LogException(argException, ovContext);
            }
        }
    }
}
