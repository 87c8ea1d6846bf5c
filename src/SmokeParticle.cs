/*
 * Holds one smoke particle as a centre and three corners plus an ARGB colour. Each SetDelta call
 * turns the particle around its own axis and moves it, then derives a faded colour from the alpha
 * it was built with.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using SlimDX.Direct3D9;
using SlimDX;
using System.Drawing.Imaging;

namespace Arction.LightningChartBasic {
  [Serializable]
  internal class SmokeParticle {
    // Vector3 types to store the corners of the particle
    internal Vector3 m_v0, m_v1, m_v2, m_v3;
    internal Vector3 m_vRotationAxis;
    internal int m_iOriginalColor;
    internal int m_iColor;
    internal float m_fMaxSize;
    internal int m_iOriginalAlpha;
    internal float m_fRotationAngle = 0;

    internal SmokeParticle(Vector3 rotateCenter, Vector3 corner1, Vector3 corner2, Vector3 corner3, int color, Vector3 rotationAxis, float maxSize) {
      m_v0 = rotateCenter;
      m_v1 = corner1;
      m_v2 = corner2;
      m_v3 = corner3;
      m_vRotationAxis = rotationAxis;
      m_iOriginalColor = color;
      m_fMaxSize = maxSize;
      // Alpha is the top byte of the ARGB colour, so 0x80FF0000 gives 128.
      m_iOriginalAlpha = m_iOriginalColor >> 24 & 255;
    }

    internal Vector3 SetDelta(Vector3 locationDelta, float deltaAngle, float opaqueFactor) {
      m_fRotationAngle = deltaAngle;
      // Shifting m_v0 to the origin first makes the rotation pivot on it, so m_v0 itself moves
      // only by locationDelta.
      Matrix mMove = Matrix.Translation(-m_v0) * Matrix.RotationAxis(m_vRotationAxis, m_fRotationAngle) * Matrix.Translation(locationDelta + m_v0);
      m_v0 = Vector3.TransformCoordinate(m_v0, mMove);
      m_v1 = Vector3.TransformCoordinate(m_v1, mMove);
      m_v2 = Vector3.TransformCoordinate(m_v2, mMove);
      m_v3 = Vector3.TransformCoordinate(m_v3, mMove);
      // Fading scales the original alpha, not the last one, so opaqueFactor 0.5 on alpha 200
      // always gives 100. The RGB bits come from the original colour.
      int a = (int)(m_iOriginalAlpha * opaqueFactor);
      m_iColor = a << 24 | 0xFFFFFF & m_iOriginalColor;
      return m_v0;
    }
  }
}
