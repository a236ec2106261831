/// <summary>
/// Mutable X/Y pair that converts implicitly in both directions with System.Drawing.Point by
/// copying both coordinates.
/// </summary>
internal struct ScreenPoint
{
   public ScreenPoint( int x, int y ) 
   {
      this.X = x;
      this.Y = y;
   }

   public static implicit operator System.Drawing.Point( ScreenPoint r )
   {
      return new System.Drawing.Point( r.X, r.Y );
   }

   public static implicit operator ScreenPoint( System.Drawing.Point p )
   {
      return new ScreenPoint( p.X, p.Y );
   }

   public int X;
   public int Y;
}
