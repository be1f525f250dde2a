using System.Windows.Forms;


/// <summary>
/// An extended version of the TableLayoutPanel that allows for double-buffering 
/// which significantly speeds up performance.
/// </summary>
/// <remarks>
/// This class is created to allow the double buffering of panel displays - to allow the panel to work better when panel
/// controls are being populated or made visible or invisible. 
/// The default behaviour of the TableLayoutPanel control makes it display erratically - especially noticeable if you have 
/// a TableLayoutPanel that contains user controls.
/// </remarks>
public class ExTableLayoutPanel : TableLayoutPanel
{

    /// <summary>
    /// Setting DoubleBuffered turns on OptimizedDoubleBuffer and AllPaintingInWmPaint, the same
    /// styles set just below. Painting then happens once per WM_PAINT into an off-screen buffer, so
    /// child controls stop flickering while they are shown or hidden.
    /// </summary>
    public ExTableLayoutPanel()
    {

        //The key is setting the following flag to true. Note that 
        //this is a protected property.
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

        //Telling the panel to use double- buffering instead of single buffering reduces _flicker on repaints.

        this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

        this.DoubleBuffered = true;

    }


}
