/*
 * Acts as a single-instance launcher: unless another process shares this one's name, it reads
 * startup.xml beside the executable and starts each /list child's exec program with its cmd
 * arguments.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using melsaBex.Base;
using System.Xml;

namespace melsaBex
{
    internal sealed class Startup
    {
        public static string AppPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static void Main()
        {
            // fetch all processes named like this application
            Process[] pros = Process.GetProcessesByName( Process.GetCurrentProcess().ProcessName );

            // note: one is yourself
            if ( pros.Length > 1 )
            {
                // A second copy stops here with exit code 0, so the entries are not started twice.
                Environment.Exit( 0 );
            }

            // The first failure, such as a missing file, /list node or cmd attribute, silently
            // ends the remaining launches.
            try
            {
                XmlDocument cfg = new XmlDocument();
                cfg.Load( Common.PathCombine( AppPath, "startup.xml" ) );
                XmlNode xn = cfg.SelectSingleNode( @"/list" );
                foreach ( XmlNode xi in xn.ChildNodes )
                {
                    // Nodes without attributes, such as comments or text, yield null here and are
                    // skipped.
                    string exec = xi.Attributes?[ "exec" ].Value;
                    if ( string.IsNullOrEmpty( exec ) )
                    {
                        continue;
                    }
                    string cmd = xi.Attributes[ "cmd" ].Value;
                    Common.ProcessExecute( exec, cmd, -1 );
                }
            }
            catch ( System.Exception )
            { }
        }
    }
}
