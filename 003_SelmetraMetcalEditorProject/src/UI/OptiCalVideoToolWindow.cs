using System;
using System.Runtime.InteropServices;
using System.Windows.Controls;
using Microsoft.VisualStudio.Shell;

#pragma warning disable CS0169

namespace Selmetra.Metcal.Editor.Project.UI
{
    /// <summary>
    /// Tool window that hosts the OptiCal™ live video feed or last captured still image.
    /// </summary>
    [Guid("C1D95F92-295C-406E-8E9C-100642E362A4")]
    public class OptiCalVideoToolWindow : ToolWindowPane
    {
        /// <summary>
        /// Initializes a new instance of <see cref="OptiCalVideoToolWindow"/>.
        /// </summary>
        public OptiCalVideoToolWindow()
            : base(null)
        {
            this.Caption = "OptiCal™ Video";
            // The view's DataContext is expected to be an OptiCalVideoWatchViewModel; the methods
            // below do nothing otherwise.
            this.Content = new OptiCalVideoWatchView();
        }

        /// <summary>
        /// Begins live video streaming for this window.
        /// </summary>
        public void StartOptiCalVideo()
        {
            // Fire-and-forget; the view model logs any failure itself.
            if (this.Content is OptiCalVideoWatchView view && view.DataContext is OptiCalVideoWatchViewModel vm)
                _ = vm.StartVideoIfActiveAsync();
        }

        /// <summary>
        /// Stops live video streaming for this window.
        /// </summary>
        public void StopOptiCalVideo()
        {
            if (this.Content is OptiCalVideoWatchView view && view.DataContext is OptiCalVideoWatchViewModel vm)
                _ = vm.StopVideoAsync();
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Stops streaming on dispose but does not dispose the view model, so its OptiCal
                // event handlers stay attached.
                if (this.Content is OptiCalVideoWatchView view && view.DataContext is OptiCalVideoWatchViewModel vm)
                    _ = vm.StopVideoAsync();
            }
            base.Dispose(disposing);
        }
    }
}
