/*
 * Logger with instance settings for module, component, context and file, and static entry points
 * for messages, errors and exceptions. It holds reflection handles for a log method and for
 * Context and File properties on a backend object. A static flag records whether the backend
 * assembly has been searched.
 */
namespace Final
{
	using System;
	using System.Reflection;

    public class Logger
    {
        private System.Reflection.MethodInfo logMethod;
        private object logger;
        private System.Reflection.PropertyInfo Context_PropertyInfo;
        private System.Reflection.PropertyInfo File_PropertyInfo;
        private string m_context;
        private string m_file;
        private String m_module;
        private String m_component;
        /// <summary>
        /// Instance flag that defaults to false. The static log and error methods take their own
        /// logToTrace argument instead of reading this field.
        /// </summary>
        public bool logToTrace = false;

        public Logger(String module, String component, String context)
        {
            
            m_module = module;
            m_component = component;
            m_context = context;
            // The backend assembly is looked up once among the loaded assemblies.
            if (!logging_assembly_searched)
            {
                logging_assembly_searched = true;
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (assembly.GetName().Name == "Logging")
                    {
                        logging_assembly = assembly;
                        break;
                    }
                }
            }
            if (logging_assembly != null)
            {
                Type type = logging_assembly.GetType("Logging.Logger");
                if (type != null)
                {
                    logger = Activator.CreateInstance(type);
                    logMethod = type.GetMethod("Log");
                    Context_PropertyInfo = type.GetProperty("Context");
                    File_PropertyInfo = type.GetProperty("File");
                }
            }
        }

        /// <summary>
        /// Both properties are write-only; they keep the value in m_context and m_file and pass it
        /// on to the backend object when there is one.
        /// </summary>
        public string Context
        {
            set
            {
                m_context = value;
                if (logger != null && Context_PropertyInfo != null)
                {
                    Context_PropertyInfo.SetValue(logger, value, null);
                }
            }
        }
        public string File
        {
            set
            {
                m_file = value;
                if (logger != null && File_PropertyInfo != null)
                {
                    File_PropertyInfo.SetValue(logger, value, null);
                }
            }
        }

        public void LogMessage(string severity, string msg)
        {
            if (logger != null && logMethod != null)
            {
                logMethod.Invoke(logger, new object[] { severity, msg });
            }
            else if (m_file != null)
            {
                System.IO.File.AppendAllText(m_file, String.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}", DateTime.Now, Environment.MachineName, m_module, m_context, m_component, severity, msg) + Environment.NewLine);
            }
            else
            {
                WriteEntry(m_module, m_context, m_component, severity, msg, Environment.MachineName);
            }
        }

        /// <summary>
        /// Runs once before Logger is first used. Static field initializers run before this body,
        /// so afterwards component holds the literal, logging_assembly and theLogger are null, and
        /// logging_assembly_searched is false.
        /// </summary>
        static Logger() 
		{
			component = @"lock";
			logging_assembly = null;
			theLogger = null;
		}
        static string component;
        static Assembly logging_assembly;
        static bool logging_assembly_searched = false;
        static Logger theLogger;

        /// <summary>
        /// The component parameter hides the static component field inside this method.
        /// </summary>
        static public void LogException(string component, string msg, Exception ex)
        {
            
            logEx(AppDomain.CurrentDomain.FriendlyName, "", component, "Exception", msg + " " + ex.Message + Environment.NewLine + ex.StackTrace);
        }
        static public void log(string context, bool logToTrace, string msg, params object[] args)
        {
            
            string text = String.Format(msg, args);
            if (logToTrace)
            {
                System.Diagnostics.Trace.WriteLine(text);
            }
            else
            {
                logEx(AppDomain.CurrentDomain.FriendlyName, context, component, "Info", text);
            }
        }
        static public void error(string context, bool logToTrace, string msg, params object[] args)
        {
            
            string text = String.Format(msg, args);
            if (logToTrace)
            {
                System.Diagnostics.Trace.WriteLine(text);
            }
            else
            {
                logEx(AppDomain.CurrentDomain.FriendlyName, context, component, "Error", text);
            }
        }
        /// <summary>
        /// The component parameter also hides the static field here.
        /// </summary>
        static public void logEx(String module, String context, String component, String msgType, String msg)
        {
            
            WriteEntry(module, context, component, msgType, msg, Environment.MachineName);
        }

        internal static void WriteEntry(string module, string context, string component, string messageType, string message, string machineName)
        {
            
            // The first entry creates theLogger, whose constructor searches for the backend.
            if (theLogger == null)
            {
                theLogger = new Logger(module, component, context);
            }
            if (theLogger.logger != null && theLogger.logMethod != null)
            {
                theLogger.Context = context;
                theLogger.logMethod.Invoke(theLogger.logger, new object[] { messageType, message });
            }
            else
            {
                System.Diagnostics.Trace.WriteLine(String.Format("{0:yyyy-MM-dd HH:mm:ss.fff}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}", DateTime.Now, machineName, module, context, component, messageType, message));
            }
        }
    }
}
