// Stand-in for the handset's Microsoft.WindowsMobile.Gestures library (the touch layer), not the
// handset's code. GestureRecognizer turns a control's mouse input into gestures; PhysicsEngine moves
// a control at once, with no animation, and keeps it where its viewport holds it.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsMobile.Gestures
{
  public enum GestureState
  {
    None,
    Begin,
    End
  }

  public class GestureEventArgs : EventArgs
  {
    public GestureEventArgs(GestureState state, Point location)
    {
      State = state;
      Location = location;
    }

    public GestureState State { get; private set; }
    public Point Location { get; private set; }
    public int X { get { return Location.X; } }
    public int Y { get { return Location.Y; } }
  }

  public class GestureScrollEventArgs : GestureEventArgs
  {
    public GestureScrollEventArgs(GestureState state, Point location, int angle, int velocity)
      : base(state, location)
    {
      Angle = angle;
      Velocity = velocity;
    }

    /// <summary>Direction of the last move in degrees, 0 to the right and 90 upwards.</summary>
    public int Angle { get; private set; }

    /// <summary>Speed of the last move in pixels a second.</summary>
    public int Velocity { get; private set; }
  }

  public class AutoGestureContext : IDisposable
  {
    AutoGestureContext() { }

    public static AutoGestureContext GetContext(Control control) { return new AutoGestureContext(); }

    public bool IgnorePan { get; set; }
    public bool IgnoreScroll { get; set; }
    public bool IsHorizontallyScrollable { get; set; }
    public bool IsVerticallyScrollable { get; set; }

    public void Dispose() { }
  }

  public class GestureRecognizer
  {
    bool pressed;
    bool moved;
    Point last;
    int angle;
    int velocity;
    readonly Stopwatch sinceLast = new Stopwatch();

    public event EventHandler<GestureEventArgs> Begin;
    public event EventHandler<GestureEventArgs> Pan;
    public event EventHandler<GestureScrollEventArgs> Scroll;
    public event EventHandler<GestureEventArgs> Gesture;
    public event EventHandler<GestureEventArgs> End;

    public GestureRecognizer(Control control)
    {
      control.MouseDown += OnMouseDown;
      control.MouseMove += OnMouseMove;
      control.MouseUp += OnMouseUp;
    }

    void OnMouseDown(object sender, MouseEventArgs e)
    {
      pressed = true;
      moved = false;
      last = e.Location;
      sinceLast.Restart();
      Raise(Begin, new GestureEventArgs(GestureState.Begin, e.Location));
      Raise(Pan, new GestureEventArgs(GestureState.Begin, e.Location));
    }

    void OnMouseMove(object sender, MouseEventArgs e)
    {
      if (!pressed)
        return;
      // Client coordinates move with the control, so the pointer's travel on the screen is the
      // distance from the last point plus how far the control itself has moved since then.
      var control = (Control)sender;
      Point screen = control.PointToScreen(e.Location);
      Point before = control.PointToScreen(last);
      int dx = screen.X - before.X, dy = screen.Y - before.Y;
      if (dx == 0 && dy == 0)
        return;
      double ms = Math.Max(1, sinceLast.Elapsed.TotalMilliseconds);
      angle = (int)Math.Round(Math.Atan2(-dy, dx) * 180 / Math.PI);
      velocity = (int)(Math.Sqrt(dx * dx + dy * dy) * 1000 / ms);
      moved = true;
      sinceLast.Restart();
      Raise(Pan, new GestureEventArgs(GestureState.None, e.Location));
      last = control.PointToClient(screen);
    }

    void OnMouseUp(object sender, MouseEventArgs e)
    {
      if (!pressed)
        return;
      pressed = false;
      if (moved)
        Raise(Scroll, new GestureScrollEventArgs(GestureState.End, e.Location, angle, velocity));
      Raise(Gesture, new GestureEventArgs(GestureState.End, e.Location));
      Raise(End, new GestureEventArgs(GestureState.End, e.Location));
    }

    void Raise<T>(EventHandler<T> handler, T args) where T : EventArgs
    {
      if (handler != null)
        handler(this, args);
    }
  }

  public class PhysicsEngine
  {
    /// <summary>How long a flick carries on, in seconds of its velocity.</summary>
    const double Glide = 0.1;

    public Control ExtentControl { get; set; }
    public Control ViewportControl { get; set; }
    public int Angle { get; set; }
    public int Velocity { get; set; }
    public bool IsAnimating { get { return false; } }

    public void Start()
    {
      double distance = Velocity * Glide;
      double radians = Angle * Math.PI / 180;
      int x = ExtentControl.Left + (int)Math.Round(distance * Math.Cos(radians));
      int y = ExtentControl.Top - (int)Math.Round(distance * Math.Sin(radians));
      Size view = ViewportControl.ClientSize;
      ExtentControl.Location = new Point(
        Keep(x, view.Width - ExtentControl.Width),
        Keep(y, view.Height - ExtentControl.Height));
    }

    /// <summary>A larger extent still covers the viewport, a smaller one stays inside it.</summary>
    static int Keep(int position, int room)
    {
      return Math.Min(Math.Max(position, Math.Min(room, 0)), Math.Max(room, 0));
    }

    public void Stop() { }
  }
}
