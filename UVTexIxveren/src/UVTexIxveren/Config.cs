/*
 * Holds the program's settings as public mutable fields, each given its starting value by the
 * parameterless constructor, so a new instance carries these defaults until a caller overwrites
 * individual fields.
 */
namespace UVTexIxveren
{
	public class Config
	{
		public int width;
		public int height;
		public int splitterWidth;
		public int gridResolution;
		public int texSetFormWidth;
		public int texSetFormHeight;

		public bool isDisplayTransparent;
		public bool isDisplayGrid;
		public bool isDisplayFill;
		public bool isDisplayBorder;
		public bool isDisplayPoly;
		public bool isDisplayObjcetTransMenu;
		public bool isDisplayCmbTexMenu;
		public bool isDisplayBakeTexMenu;

		public CanvasMode canvasMode;

		public int bakeTexBaseColor;
		public int bakeTexW;
		public int bakeTexH;
		public float bakeTexBorder;

		public Config()
		{
			width = -1;
			height = -1;
			splitterWidth = -1;

			isDisplayTransparent = true;
			isDisplayGrid = true;
			isDisplayFill = true;
			isDisplayBorder = true;
			// Every display flag starts true except isDisplayPoly, so polygon display is the only
			// one switched off by default.
			isDisplayPoly = false;
			isDisplayObjcetTransMenu = true;
			isDisplayCmbTexMenu = true;
			isDisplayBakeTexMenu = true;

			texSetFormWidth = 0;
			texSetFormHeight = 0;

			canvasMode = CanvasMode.Normal;

			bakeTexBaseColor = -1;
			bakeTexH = 1024;
			bakeTexW = 1024;
			bakeTexBorder = 0.0f;
		}
	}
}
