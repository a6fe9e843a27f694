/*
 * Shows one image in a picture box, either drawn plainly or animated in first. EffectSet builds an
 * EffectSlideIn from the current aspectRatio and pictureBoxSize. LoadImage then stores the image
 * and runs the animation at once on the calling thread: each pass repaints through OnPaint,
 * advances the effect and sleeps. effectSelected keeps the chosen effect, while effectSet is what
 * OnPaint draws, and it falls back to Standard after each run.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
namespace CYSADEX {
    public class ThumbPic : PictureBox {
        /// <summary>
        /// Set only by LoadImage. While it is null, OnPaint draws nothing, even for boxes built
        /// from an image.
        /// </summary>
        Image image;
        float aspectRatio = 1.0f;
        Effects effectSet = Effects.Standard;
        public Effects EffectSet {
            // Write-only. The effect object takes aspectRatio and pictureBoxSize at this moment,
            // so set those first. FadeIn also gets an EffectSlideIn, and Standard or SlideInRight
            // keep whatever effSlideIn already holds.
            set {
                effectSelected = value;
                switch (value) {
                    case Effects.SlideInLeft:
                        effSlideIn = new EffectSlideIn(aspectRatio,pictureBoxSize, value);
                        break;
                    case Effects.SlideInTop:
                        effSlideIn = new EffectSlideIn(aspectRatio,pictureBoxSize,value);
                        break;
                    case Effects.FadeIn:
                        effSlideIn = new EffectSlideIn(aspectRatio, pictureBoxSize, value);
                        break;
                    case Effects.Standard:
                    case Effects.SlideInRight:
                        break;
                }
            }
        }
        public EffectSlideIn effSlideIn;
        public EffectFadeIn effFadeIn;
        Effects effectSelected = Effects.Standard;
        public int pictureBoxSize = 128;
        public int sX = 0;
        public enum Effects : int {
            Standard = 0,
            SlideInTop,
            SlideInRight,
            SlideInLeft,
            FadeIn,
            Clear
        }
        public ThumbPic() {
            this.Width = pictureBoxSize;
            this.Height = pictureBoxSize;
            this.Visible = true;
            aspectRatio = 1.0f;
            // For Standard the setter builds nothing, so effSlideIn stays null until another
            // effect is chosen.
            EffectSet = Effects.Standard;
        }
        public ThumbPic(Image LoadImage, Size CntrlSize, bool Position) {
            this.aspectRatio = (float)LoadImage.Width / (float)LoadImage.Height;
            this.Visible = true;
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            // A wide image gets the full width and a height scaled down by the ratio, so 200 by
            // 100 gives 128 by 64.
            if (this.aspectRatio > 1.0f) {
                this.Width = pictureBoxSize;
                this.Height = (int)(pictureBoxSize / this.aspectRatio);
                // Centres the box across CntrlSize and puts it at the bottom of a
                // pictureBoxSize-high band. A 128 by 64 box in a 300-wide control gets Left 86 and
                // Top 64.
                if (Position) {
                    this.Left = (CntrlSize.Width - this.Width) / 2;
                    this.Top = pictureBoxSize - this.Height;
                }
            } else {
                if (this.aspectRatio < 1.0f) {
                    this.Height = pictureBoxSize;
                    this.Width = (int)(pictureBoxSize *this.aspectRatio);
                } else {
                    this.Width = this.Height = pictureBoxSize;
                }
            }
        }
        public ThumbPic(Image LoadImage, int Width, int Height) {
            this.aspectRatio = (float)LoadImage.Width / (float)LoadImage.Height;
            this.Visible = true;
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            this.Width = Width;
            this.Height = Height;
        }
        public void LoadImage(System.Drawing.Image img) {
            image = img;
            EffectDoItNow();
        }
        public void EffectDoItNow()
        {
            // OnPaint reads effectSet during the loop, and the loop methods set it back to
            // Standard when they finish.
            effectSet = effectSelected;
            switch (effectSet)
            {
                case Effects.SlideInLeft:
                    SlideIn();
                    break;
                case Effects.SlideInTop:
                    SlideIn();
                    break;
                case Effects.FadeIn:
                    FadeIn();
                    break;
            }
            // Rewinds the effect so that the next LoadImage starts it from the beginning.
            if (effSlideIn != null) {
                effSlideIn.Reset();
            }
        }
        protected override void OnPaint(PaintEventArgs pe) {
            if (image == null) {
                return;
            }
            Graphics grfx = pe.Graphics;
            switch (effectSet) {
                case Effects.Standard:
                    grfx.DrawImage(image, 0, 0, this.Width, this.Height);
                    break;
                case Effects.SlideInLeft:
                    PaintSlideIn(grfx);
                    break;
                case Effects.SlideInTop:
                    PaintSlideIn(grfx);
                    break;
                case Effects.FadeIn:
                    PaintFadeIn(grfx);
                    break;
                case Effects.SlideInRight:
                    break;
            }
            
        }
        private void SlideIn() {
            // Runs LoopCount + 1 passes. Refresh paints at once, so each pass shows one frame
            // before DoIncrement advances the effect and the thread sleeps Interval milliseconds.
            // Input is blocked until the loop ends.
            for (int i = 0; i <= effSlideIn.LoopCount; i++) {
                Refresh();
                effSlideIn.DoIncrement();
                Thread.Sleep(TimeSpan.FromMilliseconds(effSlideIn.Interval));
            }
            // Switching to Standard before the last Refresh leaves the plain, full image in place.
            this.effectSet = Effects.Standard;
            Refresh();
        }
        private void PaintSlideIn(Graphics grx) {
            grx.DrawImage(image, effSlideIn.X, effSlideIn.Y, Width, Height);
        }
        private void FadeIn() {
            for (int i = 0; i <= effSlideIn.LoopCount; i++) {
                Refresh();
                effSlideIn.DoIncrement();
                Thread.Sleep(TimeSpan.FromMilliseconds(effSlideIn.Interval));
            }
            this.effectSet = Effects.Standard;
            Refresh();
        }
        private void PaintFadeIn(Graphics grx) {
            ColorMatrix fadeColorMatrix = new ColorMatrix();
            fadeColorMatrix.Matrix00 = 
                fadeColorMatrix.Matrix11 = 
                fadeColorMatrix.Matrix22 = 
                fadeColorMatrix.Matrix44 = 1;
            // The alpha scale is the effect counter read as a percent, so a counter of 50 draws
            // the image at half opacity.
            fadeColorMatrix.Matrix33 = effSlideIn.IncrementCounter / 100f;
            ImageAttributes imageAttributes = new ImageAttributes();
            imageAttributes.SetColorMatrix(fadeColorMatrix);
            try {
                // Scales the whole source image into the box. An exception here is caught, and
                // that frame stays blank.
                grx.DrawImage(image, new Rectangle(new Point(0, 0), new Size(Width, Height)),
                    0, 0, image.Width, image.Height, GraphicsUnit.Pixel,
                    imageAttributes);
            } catch {
            } finally {
                imageAttributes.Dispose();
            }

        }
        private bool DrawImageCallback(IntPtr callBackData) {
            if (callBackData == IntPtr.Zero) {
                return true;
            }
            else { return false; }
        }
    }
}
