/*
 * Contract for a runtime engine. Start, Stop and Abort each return a long and each has a matching
 * Can... property. AutoRun is settable by callers.
 */
using Selmetra.Calibration.Metcal.Common;
using System;
using System.ComponentModel.Composition;

namespace Selmetra.Calibration.Metcal.Interfaces
{
    public interface IRunTimeEngine
    {
        IRunTimeEngineViewModel RunTimeEngineViewModel { get; }
        long Start(IntPtr hwnd);
        long Stop();
        long Abort();
        bool CanStart { get; }
        bool CanStop { get; }
        bool CanAbort { get; }
        bool UpdateProcedureInfo(Pxe pxe, string path, string tpduid);
        void Draw(DrawConstruct draw, DrawLine drawLine);
        void DestroyDraw();
        bool AutoRun { get; set; }

    }
}
