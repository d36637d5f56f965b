/*
 * Wraps the Windows CE GDI GradientFill in Coredll.dll to paint a two-colour linear gradient over
 * a rectangle on a device context the caller supplies. The managed overload packs two TRIVERTEX
 * records into a flat uint array and one GRADIENT_RECT into an int array. It then calls the native
 * function in horizontal or vertical mode.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

public class GraphicsPower
{

    /// <summary>
    /// In horizontal mode the colour changes from left to right, and in vertical mode from top to
    /// bottom.
    /// </summary>
    const int GRADIENT_FILL_RECT_H = 0x00000000;
    const int GRADIENT_FILL_RECT_V = 0x00000001;
    const int GRADIENT_FILL_TRIANGLE = 0x00000002;
    const int GRADIENT_FILL_OP_FLAG = 0xff;

    [DllImport("Coredll.dll")]
    private static extern System.IntPtr GetCapture();

    [DllImport("Coredll.dll")]
    private static extern System.IntPtr GetDC(System.IntPtr hWnd);

    [DllImport("Coredll.dll")]
    private static extern void ReleaseDC(System.IntPtr hWnd, System.IntPtr hDC);

    [DllImport("Coredll.dll")]
    private static extern int GetLastError();

    [DllImport("Coredll.dll")]
    private static extern bool Rectangle(System.IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

    [DllImport("Coredll.dll")]
    private static extern bool GradientFill(System.IntPtr hdc, uint[] pVertex, int dwNumVertex, int[] pMesh, int dwNumMesh, int dwMode);



    public struct GRADIENT_RECT
    {
        public int UpperLeft;
        public int LowerRight;
    }

    public struct TRIVERTEX
    {
        public int x;
        public int y;
        public int Red;
        public int Green;
        public int Blue;
        public int Alpha;
    }

    /// <summary>
    /// Each vertex uses four uints in the native TRIVERTEX layout: x, y, then Red low and Green
    /// high, then Blue low with Alpha zero. Each 8-bit channel is shifted into the top byte of its
    /// 16-bit field, so 255 becomes 0xFF00. clr1 sits at the top-left corner and clr2 at the
    /// bottom-right.
    /// </summary>
    public void GradientFill( System.IntPtr hDC, Rectangle rcBounds, Color clr1, Color clr2, bool Vertical )
    {
        // The upper-left corner is vertex 0 and the lower-right corner is vertex 1.
        int[] pMesh = { 0, 1 };

        uint[] pVertex = { 
                          (uint)rcBounds.Left, (uint)rcBounds.Top, (uint)clr1.G << 24 | (uint)clr1.R << 8, (uint)clr1.B << 8,
                          (uint)rcBounds.Right, (uint)rcBounds.Bottom, (uint)clr2.G << 24 | (uint)clr2.R << 8, (uint)clr2.B << 8
                          
                         };

        // 8 / 4 gives 2 vertices and 2 / 2 gives 1 rectangle.
        GradientFill(hDC, pVertex, pVertex.Length / 4, pMesh, pMesh.Length / 2, Vertical ? GRADIENT_FILL_RECT_V : GRADIENT_FILL_RECT_H);
    }
}
