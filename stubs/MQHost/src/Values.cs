// Plain stand-in for the modelling host (the real host is not available here):
// the small value types and placeholder plug-in types the plug-in names.
using System;

public struct MQPoint
{
    public float x, y, z;
    public MQPoint(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct MQCoordinate
{
    public float u, v;
    public MQCoordinate(float u, float v) { this.u = u; this.v = v; }
}

public struct MQColor
{
    public float r, g, b;
    public MQColor(float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
}

public struct MQCScene { }

public struct MQBasePlugin { }

public struct MQCommandPlugin
{
    public struct MOUSE_BUTTON_STATE { public bool left, middle, right, shift_key, ctrl_key; }
}
