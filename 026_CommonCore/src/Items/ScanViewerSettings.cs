/*
 * Viewer state holding zoom and rotation; ZoomFactor starts at -1.
 */
namespace Common.Core.Items
{
    public class ScanViewerSettings
    {
        public float ZoomFactor { get; set; } = -1;
        public int RotationAngle { get; set; }
    }
}
