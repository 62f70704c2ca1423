using System;

using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Gestures;

namespace DordaRex
{
  class ClsGestureAPI
  {
    private AutoGestureContext agc;
    private GestureRecognizer recognizer;
    private PhysicsEngine PhysEngine;
    private Point startPoint = new Point(0,0);
    public Point StopPoint = new Point(0,0);

    /// <summary>
    /// Movecontrol is the control the user drags, and Backcontrol is the area it moves within.
    /// </summary>
    public void InitRecognize(Control Backcontrol, Control Movecontrol)
    {
      //コントロールのジェスチャー認識を有効にする
      recognizer = new GestureRecognizer(Movecontrol);
      recognizer.Pan += new EventHandler<GestureEventArgs>(recognizer_Pan);
      recognizer.Scroll += new EventHandler<GestureScrollEventArgs>(recognizer_Scroll);
      recognizer.Begin += new EventHandler<GestureEventArgs>(recognizer_Begin);
      recognizer.End += new EventHandler<GestureEventArgs>(recognizer_End);
      recognizer.Gesture += new EventHandler<GestureEventArgs>(recognizer_Gesture);

      //物理エンジン
      PhysEngine = new PhysicsEngine();
      PhysEngine.ExtentControl = Movecontrol;       //物理エンジンの移動先コントロール
      PhysEngine.ViewportControl = Backcontrol;     //物理エンジンの動作範囲コントロール
    }

    //パンのイベント
    private void recognizer_Pan(object sender, GestureEventArgs e)
    {
      PhysEngine.Stop();        //物理エンジンを停止
      // On Begin the touch point is stored; each later pan event moves the control by how far the
      // finger has moved from that point.
      if(e.State == GestureState.Begin){
        //押した座標(X,Y)を記録する
        startPoint = e.Location;
      }else{
        //元の位置からどれだけずれたか
        MoveTo((startPoint.X - e.X), (startPoint.Y - e.Y));
      }
    }

    //スクローのイベント
    private void recognizer_Scroll(object sender, GestureScrollEventArgs e)
    {
      // When a scroll ends, the control is moved back to a left edge of -240 if it went past it,
      // and then the flick continues with the gesture's angle and velocity.
      if(e.State == GestureState.End ){
        PhysEngine.Stop();      //物理エンジンを停止
        // -240 is the furthest left position the control is allowed to reach.
        if (PhysEngine.ExtentControl.Left <= -240)
          PhysEngine.ExtentControl.Left = -240;
      }

      PhysEngine.Stop();        //物理エンジンを停止
      PhysEngine.Angle = e.Angle;
      PhysEngine.Velocity = e.Velocity;
      PhysEngine.Start();       //物理エンジンスタート
    }

    //押したときの動作
    private void recognizer_Begin(object sender, GestureEventArgs e)
    {
      PhysEngine.Stop();        //物理エンジンを停止
    }

    //離したときの動作
    private void recognizer_End(object sender, GestureEventArgs e)
    {
      // On release with no animation running, the engine restarts with zero velocity so the
      // control comes to rest within bounds.
      if (PhysEngine.IsAnimating == false)
      {
        PhysEngine.Stop();        //物理エンジンを停止
        if (PhysEngine.ExtentControl.Left <= -240)
          PhysEngine.ExtentControl.Left = -240;

        PhysEngine.Angle = 0;
        PhysEngine.Velocity = 0;

        PhysEngine.Start();       //物理エンジンスタート
      }
    }
    private void recognizer_Gesture(object sender, GestureEventArgs e)
    {
      if (PhysEngine.IsAnimating == false)
      {
        PhysEngine.Stop();        //物理エンジンを停止
        if (PhysEngine.ExtentControl.Left <= -240)
          PhysEngine.ExtentControl.Left = -240;
      }
    }

    //元の位置からオフセット分だけずれた位置に移動させる
    public void MoveTo(int offsetX, int offsetY)
    {
      // The offset is subtracted, so a positive offset moves the control up and to the left.
      PhysEngine.ExtentControl.Location = new Point(
        PhysEngine.ExtentControl.Left - offsetX, 
        PhysEngine.ExtentControl.Top - offsetY);
    }
  }
}
