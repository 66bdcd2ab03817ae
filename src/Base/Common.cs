using System.Diagnostics;
using System.IO;

namespace melsaBex.Base
{
    public static class Common
    {
        public static string PathCombine( string path, string file )
        {
            return Path.Combine( path, file );
        }

        // Starts exec with cmd as its arguments; waits up to timeout ms, a negative one not at all.
        public static void ProcessExecute( string exec, string cmd, int timeout )
        {
            Process p = Process.Start( new ProcessStartInfo( exec, cmd ) { UseShellExecute = false } );
            if ( timeout >= 0 )
            {
                p.WaitForExit( timeout );
            }
        }
    }
}
