/*
 * Runs a timed blur image effect whose strength rises, holds and falls back to zero.
 * UpdateImageEffect moves m_fSampleStrength up toward m_fStrengthMax while m_bSwitch is on. With a
 * duration set, it holds at the top and then clears the switch, after which the strength falls to
 * zero and IsPlaying is cleared. RenderImage copies the source through unchanged at zero strength.
 * Otherwise it pushes changed values to the material and runs a two-pass blur at 256x256 that is
 * blended over the full-size source.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace Shark
{
	[ExecuteInEditMode]
	public class CenterBlur : ImageEffectBase
	{
		[Range(0, 10)] public float m_fSampleStrength;
		public float m_fSampleDist = 0.17f;
		private float m_fStrengthMax = 0.8f;
		private float tempSampleStrength;
		private float tempSampleDist = 0.5f;
		private float tempDuartion;

		private float m_fBlurSpeed = 10f;
		private float m_fDuartion = -1.0f;

		private void Awake()
		{
			
		}
		/// <summary>
		/// Reads indices 1 to 4 only, so a non-null list needs at least five entries or the List
		/// indexer throws ArgumentOutOfRangeException.
		/// </summary>
		protected override void OnInitParams(List<float> paramList)
		{
			base.OnInitParams(paramList);

			if (paramList != null)
			{
				m_fSampleDist = paramList[1];
				m_fStrengthMax = paramList[2];
				m_fBlurSpeed = paramList[3];
				m_fDuartion = paramList[4];
			}
		}
		public override void RenderImage(RenderTexture source, RenderTexture destination)
		{
			if (m_fSampleStrength > 0.0f)
			{
				// The cached pair skips SetFloat calls on frames where nothing changed. On the
				// first render the cached strength is 0 while the live strength is above 0, so the
				// values are always pushed once.
				if (tempSampleStrength != m_fSampleStrength || tempSampleDist != m_fSampleDist)
				{
					this.material.SetFloat("_fSampleDist", m_fSampleDist);
					this.material.SetFloat("_fSampleStrength", m_fSampleStrength);
					tempSampleStrength = m_fSampleStrength;
					tempSampleDist = m_fSampleDist;
				}

				BufferRenderImage(source, destination);
			}
			else
			{
				Graphics.Blit(source, destination);
			}

		}

		void BufferRenderImage(RenderTexture sourceTexture, RenderTexture destTexture)
		{
			// The blur works at a fixed 256x256 whatever the source size. Bilinear filtering
			// smooths the result when pass 1 samples it back up.
			int tempWidth = 256;
			int tempHeight = 256;

			// 模糊Temp
			var tempRT = RenderTexture.GetTemporary(tempWidth, tempHeight, 0, RenderTextureFormat.Default);
			tempRT.filterMode = FilterMode.Bilinear;
			// 模糊Generate
			Graphics.Blit(sourceTexture, tempRT);

			var tempBlurRT = RenderTexture.GetTemporary(tempWidth, tempHeight, 0, RenderTextureFormat.Default);
			tempBlurRT.filterMode = FilterMode.Bilinear;
			Graphics.Blit(tempRT, tempBlurRT, this.material, 0);

			//Blend
			this.material.SetTexture("_BlurTex", tempBlurRT);
			// Pass 1 reads _BlurTex, so SetTexture must run before this blit.
			Graphics.Blit(sourceTexture, destTexture, this.material, 1);

			// 释放纹理
			RenderTexture.ReleaseTemporary(tempRT);
			// Both temporaries are released only after the final blit that reads them.
			RenderTexture.ReleaseTemporary(tempBlurRT);
		}

		public override void UpdateImageEffect()
		{
			base.UpdateImageEffect();
			if (m_bSwitch)
			{
				if (m_fSampleStrength < m_fStrengthMax)
				{
					// With speed 10 and deltaTime 0.016 this adds 0.16 per frame, reaching the
					// default 0.8 in about five frames; the last step may overshoot.
					m_fSampleStrength += Time.deltaTime * m_fBlurSpeed;
				}
				else
				{
					// A duration of -1 holds at full strength until m_bSwitch is cleared
					// elsewhere. Otherwise tempDuartion accumulates only while at the top and is
					// reset for the next run.
					if (m_fDuartion != -1f)
					{
						tempDuartion += Time.deltaTime;
						if (tempDuartion >= m_fDuartion)
						{
							tempDuartion = 0f;
							m_bSwitch = false;
							return;
						}
					}
					return;
				}
			}
			else if (m_fSampleStrength > 0.0f)
			{
				// Falls at the same rate it rose. It is clamped to 0, and clearing IsPlaying marks
				// the run as finished.
				m_fSampleStrength -= Time.deltaTime * m_fBlurSpeed;

				if (m_fSampleStrength <= 0.0f)
				{
					m_fSampleStrength = 0.0f;
					IsPlaying = false;
				}
			}
		}
	}

}
