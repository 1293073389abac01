/*
 * Recolours a UI element's vertices along a gradient. ModifyMesh first finds the mesh's x or y
 * extent from the vertex stream. It maps each vertex's position to a 0-to-1 gradient time, shifted
 * by the offset. It then blends the sampled colour into the vertex colour using the chosen blend
 * mode.
 */
using UnityEngine;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	[AddComponentMenu("UI/Effects/UGUI_Gradient(字体渐变)")]
	public class Gradient : BaseMeshEffect
	{
		[SerializeField]
		private GradientType _gradientType;

		/// <summary>
		/// By default the gradient colour multiplies the vertex colour, which tints it.
		/// </summary>
		[SerializeField]
		private Blend _blendMode = Blend.Multiply;

		/// <summary>
		/// Subtracted from each sample time, which slides the gradient along the axis.
		/// </summary>
		[SerializeField, Range(-1, 1)]
		private float _offset = 0f;

		/// <summary>
		/// Defaults to a black-to-white ramp.
		/// </summary>
		[SerializeField]
		private UnityEngine.Gradient _effectGradient = new UnityEngine.Gradient()
	    {
	        colorKeys = new GradientColorKey[]
	        {
	            new GradientColorKey(Color.black, 0f),
	            new GradientColorKey(Color.white, 1f)
	        },
	    };

		public GradientType GradientType
		{
			get
			{
				return _gradientType;
			}
			set
			{
				_gradientType = value;
			}
		}

		public Blend BlendMode
	    {
	        get
	        {
	            return _blendMode;
	        }
	        set
	        {
	            _blendMode = value;
	        }
	    }

	    public UnityEngine.Gradient EffectGradient
	    {
	        get
	        {
	            return _effectGradient;
	        }
	        set
	        {
	            _effectGradient = value;
	        }
	    }

	    public float Offset
	    {
	        get
	        {
	            return _offset;
	        }
	        set
	        {
	            _offset = value;
	        }
	    }

	    public override void ModifyMesh(VertexHelper helper)
	    {
	        // Inactive effects and empty meshes are left unchanged.
	        if (!IsActive() || helper.currentVertCount == 0)
	        {
	            return;
	        }

	        // This stream is used only to find the bounds. Colours are written through the
	        // helper's own vertices below.
	        List<UIVertex> _verts = new List<UIVertex>();
	        helper.GetUIVertexStream(_verts);

			int count = _verts.Count;
			switch (GradientType)
			{
				case GradientType.Horizontal:
					// The bounds start at vertex 0 and widen over the remaining vertices. Because
					// left never exceeds right, the else branch only needs to test the lower side.
					float left = _verts[0].position.x;
					float right = _verts[0].position.x;
					float result = 0f;
					for (int i = count - 1; i >= 1; i--)
					{
						result = _verts[i].position.x;
						if (result > right)
						{
							right = result;
							continue;
						}
						else if (result < left)
						{
							left = result;
							continue;
						}
					}
					float widoffset = 1 / (right - left);
					UIVertex horizontalVertex = new UIVertex();
					// Each of the helper's vertices is recoloured once, by index.
					for (int i = 0; i < helper.currentVertCount; i++)
					{
						helper.PopulateUIVertex(ref horizontalVertex, i);
						// Worked example: with left 0, right 200, x 50 and Offset 0.1, the sample
						// time is 50 * (1/200) - 0.1 = 0.15.
						horizontalVertex.color = BlendColor(horizontalVertex.color, EffectGradient.Evaluate((horizontalVertex.position.x - left) * widoffset - Offset));
						helper.SetUIVertex(horizontalVertex, i);
					}
					break;

				case GradientType.Vertical:
					float bottom = _verts[0].position.y;
					float top = _verts[0].position.y;
					float resultY = 0f;
					for (int i = count - 1; i >= 1; i--)
					{
						resultY = _verts[i].position.y;
						// Here top ends as the largest y and bottom as the smallest, so time 0 falls
						// on the lowest vertex.
						if (resultY > top)
						{
							top = resultY;
							continue;
						}
						else if(resultY < bottom)
						{
							bottom = resultY;
							continue;
						}
					}
					// The reciprocal of the height turns a y distance into a 0-to-1 fraction.
					float heightoffset = 1 / (top - bottom);
					UIVertex verticalVertex = new UIVertex();
					for (int i = 0; i < helper.currentVertCount; i++)
					{
						helper.PopulateUIVertex(ref verticalVertex, i);
						// Worked example: with bottom 10, top 30, y 20 and Offset 0, the sample
						// time is 0.5, the middle of the gradient.
						verticalVertex.color = BlendColor(verticalVertex.color, EffectGradient.Evaluate((verticalVertex.position.y - bottom) * heightoffset - Offset));
						helper.SetUIVertex(verticalVertex, i);
					}
					break;
			}
		}

		/// <summary>
		/// Add sums the channels, Multiply scales them, and any other mode uses the gradient colour
		/// alone.
		/// </summary>
		private Color BlendColor(Color colorA, Color colorB)
	    {
	        switch (BlendMode)
	        {
	            case Blend.Add:
	                return colorA + colorB;
				case Blend.Multiply:
	                return colorA * colorB;
				default:
					return colorB;
	        }
	    }
	}
}
