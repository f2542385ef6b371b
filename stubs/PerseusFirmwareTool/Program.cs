// Stand-in for the maker's Perseus firmware tool, which can't be had here: it only shows the
// arguments it was started with (the Commander passes the selector's connection string).
using System.Windows.Forms;

static class Program
{
    static void Main(string[] args)
    {
        MessageBox.Show("Perseus firmware tool (stand-in) started with: " + string.Join(" ", args), "Perseus Firmware Tool");
    }
}
