/*
 * Holds three shared materials, one per stencil test mode, as an asset.
 */
using UnityEngine;

public class ProtoShape2DGlobals : ScriptableObject
{
	public Material colorMaterialNoStencil;
	public Material colorMaterialStencilEqual;
	public Material colorMaterialStencilNotEqual;
}
