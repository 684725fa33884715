/*
 * Bundles the rectangle, brush and pen used to draw one material, and owns the brush and pen, so
 * disposing this object disposes both.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Drawing;

namespace UVTexIxveren.CustomControls
{
    class MaterialDrawData : System.IDisposable
    {
        public bool isCurrent;
        public RectangleF rect;
        public Brush matBrush;
        public Pen matPen;

        /// <summary>
        /// Takes ownership of the brush and pen as given; either may be null, since releasing skips
        /// null handles.
        /// </summary>
        public MaterialDrawData( RectangleF rc, Brush brush, Pen pen ) 
        
        {
            rect = rc;
            matBrush = brush;
            matPen = pen;
        }

        void  Destroy() 
        
        {
            ReleaseResources();
        }

        /// <summary>
        /// Each handle is disposed and then set to null, so a later Dispose call finds nothing left
        /// and does nothing.
        /// </summary>
        void ReleaseResources() 
        
        {
            Brush brush = matBrush;
            if( brush != null )
            
            {
                brush.Dispose();
                matBrush = null;
            }

            Pen pen = matPen;
            if( pen != null )
            
            {
                pen.Dispose();
                matPen = null;
            }
        }

        [ HandleProcessCorruptedStateExceptions ]
        protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
        
        {
            // Both branches release the same resources, so the disposing flag does not change the
            // outcome.
            if( disposing )
            
            {
                ReleaseResources();
                return;
            }

            ReleaseResources();
        }

        public void Dispose()
        
        {
            this.Dispose( true );
            GC.SuppressFinalize( this );
        }
    }
}
