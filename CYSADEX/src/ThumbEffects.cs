/*
 * Holds the step-by-step state for thumbnail entrance animations. EffectSlideIn fits the picture
 * into a square box by aspect ratio and starts it one full width or height outside its place. Each
 * DoIncrement call moves it by a fixed step or raises a fade counter, and Reset rewinds to the
 * start. Interval and LoopCount carry the tick length and step count for whatever drives the
 * steps.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Timers;
using Timer = System.Threading.Timer;
namespace CYSADEX 
{
	/// <summary>
	/// Summary description for EffectFadeIn.
	/// </summary>
	public class EffectFadeIn
	{
		public EffectFadeIn(float AspectRatio,int PictureBoxSize)
		{
		}

		public int increment;
		public int interval;
	}

	/// <summary>
    /// Summary description for EffectSlideIn.
    /// Works out the Fast In Effect by slice and dice
	/// </summary>
	public class EffectSlideIn
	{
		public int X=0;
		public int Y=0;
		private int interval=20;
		private int loopCount=10;
		public int increment=10;
		private int ThumbHeight;
		private int ThumbWidth;
		private int incrementCounter = 0;
		private ThumbPic.Effects effect;
		public EffectSlideIn(float AspectRatio,int PictureBoxSize,ThumbPic.Effects Effect)
		{
			// The ratio is treated as width over height: 1.5 in a 150 box gives 150 × 100, while
			// 0.5 gives 75 × 150.
			if(AspectRatio >1)
			{
				ThumbWidth = PictureBoxSize;
				ThumbHeight = (int)(PictureBoxSize/AspectRatio);
			}
			else if(AspectRatio < 1)
			{
				ThumbWidth = (int) (PictureBoxSize*AspectRatio);
				ThumbHeight = PictureBoxSize;
			}
			else
			{
				ThumbWidth = ThumbHeight = PictureBoxSize;
			}
			effect = Effect;
			switch(effect)
			{
				case ThumbPic.Effects.SlideInLeft:
					// The step is a tenth of the travel, truncated; a height of 100 gives a step
					// of 10, so Y goes from -100 to 0 in ten steps.
					increment = ThumbWidth/loopCount;
					X = -ThumbWidth;
					break;
				case ThumbPic.Effects.SlideInTop:
					increment = ThumbHeight/loopCount;
					Y = -ThumbHeight;
					break;
				case ThumbPic.Effects.FadeIn:
					// Fade counts 0 to 100 in steps of 10, every 40 ms.
					increment = 10;
					incrementCounter = 0;
					interval = 40;
					break;
				default:
					break;

			}
		}
		public ThumbPic.Effects Effect
		{
			get{ return effect;}
			set{ effect = value;}
		}
		public int Interval
		{
			get{ return interval;}
			set{ interval = value;}
		}
		public int IncrementCounter
		{
			get{ return incrementCounter;}
			set{ incrementCounter = value;}
		}
		public int LoopCount
		{
			get{ return loopCount;}
			set{ loopCount = value;}
		}
		public void DoIncrement()
		{
			switch(effect)
			{
				case ThumbPic.Effects.SlideInLeft:
					X = X+increment;
					break;
				case ThumbPic.Effects.SlideInTop:
					Y = Y+increment;
					break;
				case ThumbPic.Effects.FadeIn:
					incrementCounter = incrementCounter+increment;
					break;
				case ThumbPic.Effects.SlideInRight:
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Restores the starting offsets and steps for the current effect; Interval is left as it
		/// is.
		/// </summary>
		public void Reset()
		{
			switch(effect)
			{
				case ThumbPic.Effects.SlideInLeft:
					increment = ThumbWidth/loopCount;
					X = -ThumbWidth;
					break;
				case ThumbPic.Effects.SlideInTop:
					increment = ThumbHeight/loopCount;
					Y = -ThumbHeight;
					break;
				case ThumbPic.Effects.FadeIn:
					increment = 10;
					incrementCounter = 0;
					break;
				default:
					break;

			}
		}
	}
}
