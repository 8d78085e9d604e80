// Stand-in for the skin library's label, progress bar, check box and grid (CCWin.SkinControl): the
// WinForms controls with the skin members that the designers set, which change nothing here.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    public class SkinLabel : Label
    {
        public Color BorderColor { get; set; }

        public ArtTextStyle ArtTextStyle { get; set; }
    }

    public class SkinProgressBar : ProgressBar
    {
        public SkinProgressBar()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public Image Back { get; set; }

        public Image BarBack { get; set; }

        public RoundStyle BarRadiusStyle { get; set; }

        public RoundStyle RadiusStyle { get; set; }
    }

    public class SkinCheckBox : CheckBox
    {
        public Color BaseColor { get; set; }

        public ControlState ControlState { get; set; }

        public bool LightEffect { get; set; }

        public Image NormlBack { get; set; }

        public Image MouseBack { get; set; }

        public Image DownBack { get; set; }

        public Image SelectedNormlBack { get; set; }

        public Image SelectedMouseBack { get; set; }

        public Image SelectedDownBack { get; set; }
    }

    public class SkinDataGridView : DataGridView
    {
        public Font ColumnFont { get; set; }

        public Color ColumnSelectForeColor { get; set; }

        public Font HeadFont { get; set; }

        public Color HeadSelectForeColor { get; set; }

        public Image TitleBack { get; set; }

        public Color TitleBackColorBegin { get; set; }

        public Color TitleBackColorEnd { get; set; }
    }
}
