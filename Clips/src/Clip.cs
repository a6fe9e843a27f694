/*
 * Declares an image callback signature using the standard (sender, EventArgs) shape.
 */
using System;

namespace Clip
{
	public delegate void OnGetImageEventHandeler(Object sender, EventArgs e);
}
