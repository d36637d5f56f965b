/* Stand-in for Windows CE's Coredll.dll, which does not exist here. It holds only GradientFill,
   the one function that GraphicsPower calls, and paints through libgdiplus. Under Mono the HDC
   that Graphics.GetHdc() hands out is the libgdiplus graphics object itself. */
#include <stdint.h>

typedef struct { int X, Y; } GpPoint;
int GdipReleaseDC(void *Graphics, void *Hdc);
int GdipGetDC(void *Graphics, void **Hdc);
int GdipCreateLineBrushI(const GpPoint *Start, const GpPoint *End, uint32_t StartColor, uint32_t EndColor, int WrapMode, void **Brush);
int GdipFillRectangleI(void *Graphics, void *Brush, int X, int Y, int Width, int Height);
int GdipDeleteBrush(void *Brush);

/* A vertex is four words: x, y, Red | Green << 16, Blue | Alpha << 16, each colour 16 bits with
   the 8-bit value in its high byte. Rectangle fills are opaque, so Alpha is not used. */
static uint32_t VertexColor(const uint32_t *Vertex)
{
	return 0xff000000u | (Vertex[2] >> 8 & 0xff) << 16 | (Vertex[2] >> 24) << 8 | (Vertex[3] >> 8 & 0xff);
}

/* Mesh: pairs of vertex indexes, upper left and lower right. Mode 0 runs left to right, 1 top to bottom. */
int GradientFill(void *hdc, const uint32_t *pVertex, int dwNumVertex, const int *pMesh, int dwNumMesh, int dwMode)
{
	int Painted = 1;
	void *Hdc = hdc;
	/* libgdiplus will not draw on a graphics object whose HDC is out. */
	GdipReleaseDC(hdc, hdc);
	for (int i = 0; i < dwNumMesh; i++)
	{
		const uint32_t *UpperLeft = pVertex + 4 * pMesh[2 * i], *LowerRight = pVertex + 4 * pMesh[2 * i + 1];
		int Left = UpperLeft[0], Top = UpperLeft[1], Right = LowerRight[0], Bottom = LowerRight[1];
		GpPoint Start = { Left, Top }, End = { dwMode == 1 ? Left : Right, dwMode == 1 ? Bottom : Top };
		void *Brush;
		if (GdipCreateLineBrushI(&Start, &End, VertexColor(UpperLeft), VertexColor(LowerRight), 0, &Brush) != 0)
		{
			Painted = 0;
			continue;
		}
		Painted &= GdipFillRectangleI(hdc, Brush, Left, Top, Right - Left, Bottom - Top) == 0;
		GdipDeleteBrush(Brush);
	}
	GdipGetDC(hdc, &Hdc);
	return Painted;
}
