/*
 * Logger with instance settings for module, component, context and file, and static entry points
 * for messages, errors and exceptions. It holds reflection handles for a log method and for
 * Context and File properties on a backend object. A static flag records whether the backend
 * assembly has been searched. As written, the constructor, setters and logging methods have no
 * effect.
 */
namespace Final
{
	using System;
	using System.Reflection;
	using System.Windows.Forms;

	using Microsoft.Win32;
	using System.IO;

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
            
        }

        /// <summary>
        /// Both properties are write-only and ignore the value, so m_context and m_file are never
        /// assigned through them.
        /// </summary>
        public string Context { set {  } }
        public string File { set {  } }

        public void LogMessage(string severity, string msg)
        {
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
            
        }
        static public void log(string context, bool logToTrace, string msg, params object[] args)
        {
            
        }
        static public void error(string context, bool logToTrace, string msg, params object[] args)
        {
            
        }
        /// <summary>
        /// The component parameter also hides the static field here.
        /// </summary>
        static public void logEx(String module, String context, String component, String msgType, String msg)
        {
            
        }

        internal static void WriteEntry(string module, string context, string component, string messageType, string message, string machineName)
        {
            
        }
    }
}
