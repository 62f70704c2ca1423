using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace WELVIVEL.Tests
{
  public class TouchAndInputTests : Handset
  {
    /// <summary>The mouse input that the user's finger gives a control, at a point on the screen.</summary>
    static void Mouse(Control control, string what, Point screen)
    {
      // MouseEventArgs takes client coordinates. The protected OnMouse handlers are reached
      // through reflection.
      Point client = control.PointToClient(screen);
      typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, client.X, client.Y, 0) });
    }

    [Fact]
    public void DraggingMovesTheControlWithThePointerAndAFlickNeverLeavesItLeftOfMinus240()
    {
      // The moving panel is 240 pixels wider than its parent, so its leftmost allowed Left is 240
      // - 480 = -240.
      var back = new Panel { Size = new Size(240, 268) };
      var moving = new Panel { Size = new Size(480, 268) };
      back.Controls.Add(moving);
      var form = new Form { ClientSize = back.Size };
      form.Controls.Add(back);
      new DordaRex.ClsGestureAPI().InitRecognize(back, moving);
      int dragged = 0, flicked = 0, far = 0;
      Run(() => Application.Run(form), () =>
      {
        if (!form.Visible)
          return false;
        Point start = back.PointToScreen(new Point(200, 100));
        Mouse(moving, "Down", start);
        Mouse(moving, "Move", new Point(start.X - 40, start.Y));
        Mouse(moving, "Move", new Point(start.X - 100, start.Y));
        // While dragging, the panel follows the pointer one to one, so a 100-pixel drag gives Left
        // -100.
        dragged = moving.Left;
        // Releasing after a move counts as a flick and carries the panel further left, but never
        // past -240.
        Mouse(moving, "Up", new Point(start.X - 100, start.Y));
        flicked = moving.Left;

        Mouse(moving, "Down", start);
        // A 200-pixel drag would reach -200 before the flick, and the flick must clamp at -240.
        // The 30-pixel vertical offset must not move Top.
        Mouse(moving, "Move", new Point(start.X - 200, start.Y + 30));
        Mouse(moving, "Up", new Point(start.X - 200, start.Y + 30));
        far = moving.Left;
        Assert.Equal(0, moving.Top);
        form.Close();
        return true;
      });
      Assert.Equal(-100, dragged);
      Assert.InRange(flicked, -240, -101);
      Assert.Equal(-240, far);
    }

    [DllImport("libcoredll.so")]
    static extern IntPtr ImmGetContext(IntPtr hWnd);

    [DllImport("libcoredll.so")]
    static extern bool ImmGetConversionStatus(IntPtr hIMC, ref int conversion, ref int sentence);

    [DllImport("libcoredll.so")]
    static extern bool ImmSetConversionStatus(IntPtr hIMC, int conversion, int sentence);

    [Fact]
    public void InputModeChangeSetsTheAskedModeKeepsTheSentenceModeAndReleasesTheContext()
    {
      var window = (IntPtr)0x4242;
      IntPtr context = ImmGetContext(window);
      // Conversion 0x8 is set first, so the assertions show the mode is replaced rather than added
      // to, while sentence 0x4 is kept.
      ImmSetConversionStatus(context, 0x8, 0x4);
      new VelviZa.ClsSIP().chgSIPMode(window, VelviZa.ClsSIP.IME_CMODE.IME_CMODE_NATIVE);
      int conversion = 0, sentence = 0;
      ImmGetConversionStatus(context, ref conversion, ref sentence);
      Assert.Equal(0x1, conversion);
      Assert.Equal(0x4, sentence);
      // The context must be released against the same window handle it was taken from.
      Assert.Contains("coredll: ImmReleaseContext hwnd=0x4242 himc=" + context, Kernel());
    }
  }
}
