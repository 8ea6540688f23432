/// <summary>
/// Lists two shadow map modes, Dynamic and Static, with no behavior here.
/// </summary>
public enum LightShaftsShadowmapMode { Dynamic, Static }
