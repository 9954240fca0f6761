// Stand-in for SoftwareFX.ChartFX.GalleryObj.Pie (ChartFX.dll): the settings of the pie gallery.
namespace SoftwareFX.ChartFX.GalleryObj
{
    public class Pie
    {
        /// <summary>Slices get a shadow.</summary>
        public bool Shadows { get; set; }

        /// <summary>Slices below this percentage get no label.</summary>
        public int MinPercentage { get; set; }

        /// <summary>Labels are drawn inside the slices instead of beside them.</summary>
        public bool LabelsInside { get; set; }
    }
}
