// Stand-in for the TorveTix viewer control, which can't be had here: it only keeps the model file
// it is given. It shows nothing.
using System.Runtime.InteropServices;

namespace TorveTix
{
    [ProgId("TORVETIX.TorveTixCtrl.1")]
    public class TorveTixCtrl
    {
        public string FilePath { get; set; }
    }
}
