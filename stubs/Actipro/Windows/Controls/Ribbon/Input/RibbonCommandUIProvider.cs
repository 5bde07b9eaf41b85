// Stand-in for the commercial ribbon/docking/theme control library, which cannot be had here: only the members that MainWindow calls.

using System.Windows.Media;

namespace ActiproSoftware.Windows.Controls.Ribbon.Input
{
    /// <summary>
    /// Supplies the label, images and screen tip of a command shown in the ribbon.
    /// </summary>
    public class RibbonCommandUIProvider
    {
        /// <summary>
        /// Initializes a new instance with the given label, images and description.
        /// </summary>
        /// <param name="label">The label of the command.</param>
        /// <param name="imageSourceLarge">The large image; may be null.</param>
        /// <param name="imageSourceSmall">The small image; may be null.</param>
        /// <param name="description">The screen tip description; may be null.</param>
        public RibbonCommandUIProvider(string label, ImageSource imageSourceLarge, ImageSource imageSourceSmall, object description)
        {
            Label = label;
            ImageSourceLarge = imageSourceLarge;
            ImageSourceSmall = imageSourceSmall;
            Description = description;
        }

        /// <summary>
        /// Gets the label of the command.
        /// </summary>
        public string Label { get; }

        /// <summary>
        /// Gets the large image.
        /// </summary>
        public ImageSource ImageSourceLarge { get; }

        /// <summary>
        /// Gets the small image.
        /// </summary>
        public ImageSource ImageSourceSmall { get; }

        /// <summary>
        /// Gets the screen tip description.
        /// </summary>
        public object Description { get; }

        /// <summary>
        /// Gets or sets the image shown in the screen tip.
        /// </summary>
        public ImageSource ScreenTipImageSource { get; set; }

        /// <summary>
        /// Gets or sets the footer shown in the screen tip.
        /// </summary>
        public object ScreenTipFooter { get; set; }
    }
}
