/*
 * Static helpers for drawing code: a deep copy through binary serialization, a clipper that fits a
 * line segment to a rectangle, a Roman-numeral label for a pile level, and two regex patterns for
 * unsigned numbers. TransferPoints first tests both ends with ContansPoint, then asks
 * detectIntersect for crossings with the rectangle's top and bottom edges. detectIntersect uses
 * between to keep only crossings that lie on both segments. RegexDecimal accepts digits with an
 * optional fractional part but no sign, and RegexDigital accepts only the characters 0 to 9. No
 * state is shared; every member works on its arguments alone.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing;

namespace TorreDex
{
    public class JALBENEXGlobal
    {
        /// <summary>
        /// 深拷贝一个对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="RealObject"></param>
        /// <returns></returns>
        public static T Clone<T>(T RealObject)
        {
            // The copy takes in everything reachable from RealObject, so each type in that graph
            // must be serializable or BinaryFormatter throws.
            using (Stream objectStream = new MemoryStream())
            {
                //利用 System.Runtime.Serialization序列化与反序列化完成引用对象的复制  
                BinaryFormatter formatter = new BinaryFormatter();  //创建一个序列化容器
                formatter.Serialize(objectStream, RealObject);      //利用序列化器将参数转为字节集合
                objectStream.Seek(0, SeekOrigin.Begin);             //因为是以流的方式进行序列转化的，必须是将流的指针移到零位的位置开始字节的读取 
                return (T)formatter.Deserialize(objectStream);      //开始反序列化
            }
        }


        /// <summary>
        /// Moves the ends of segment point0–point1 onto rect's top or bottom edge, rewriting both
        /// through ref. Left and right edges are never tested, so a segment leaving through a side
        /// keeps its outside end.
        /// </summary>
        public static void TransferPoints(RectangleF rect, ref PointF point0, ref PointF point1)
        {
            PointF p1 = new PointF(0, 0);
            PointF p2 = new PointF(0, 0);
            bool cp0 = ContansPoint(rect, point0);
            bool cp1 = ContansPoint(rect, point1);

            // ContansPoint is strict, so an end lying exactly on the border does not count as
            // inside and goes on to the edge tests.
            if (cp0 && cp1) return;

            //获取与矩形相交点
            bool b1 = detectIntersect(point0, point1, new PointF(rect.X, rect.Y), new PointF(rect.X + rect.Width, rect.Y), out p1);
            bool b2 = detectIntersect(point0, point1, new PointF(rect.X, rect.Y + rect.Height), new PointF(rect.X + rect.Width, rect.Y + rect.Height), out p2);
            // With no top- or bottom-edge crossing and neither end inside, both points become
            // (-10000,-10000) so anything drawn with them lands outside the visible area.
            if (!b1 && !b2 && !cp0 && !cp1) //矩形不相交
            {
                point0 = new PointF(-10000, -10000);
                point1 =new PointF( - 10000, -10000);
                return;
            }

            // Crossing both edges means the segment spans rect's full height. point0 takes the top
            // crossing and point1 the bottom one, whichever end each started at.
            if (b1 && b2)
            {
                point0 = p1;
                point1 = p2;
                return;
            }

            // Only an end beyond the edge the segment crosses is moved onto that edge. The end
            // already inside, or beside rect, stays where it is.
            if (b1 && point0.Y < rect.Y) point0 = p1;
            if (b1 && point1.Y < rect.Y) point1 = p1;
            if (b2 && point0.Y > rect.Y + rect.Height) point0 = p2;
            if (b2 && point1.Y > rect.Y + rect.Height) point1 = p2;
        }

        /// <summary>
        /// Returns true when segment p1–p2 meets segment p3–p4, and puts the meeting point in
        /// crossP. crossP may hold a computed point even when the result is false. A segment counts
        /// as vertical when its X ends differ by less than 0.000001.
        /// </summary>
        private static bool detectIntersect(PointF p1, PointF p2, PointF p3, PointF p4, out PointF crossP)
        {
            crossP = new PointF(0, 0);
            if (Math.Abs(p1.X - p2.X) < 0.000001 && Math.Abs(p3.X - p4.X) < 0.000001)
            {
                return false;
            }
            // With p1–p2 vertical, the crossing is at x = p1.X on the line through p3–p4. For a
            // horizontal rect edge the slope pp is 0, so y is just the edge's Y.
            if (Math.Abs(p1.X - p2.X) < 0.000001)
            {
                if (between(p1.X, p3.X, p4.X))
                {
                    float pp = (p4.Y - p3.Y) / (p4.X - p3.X);
                    float x = p1.X;
                    float y = pp * (x - p3.X) + p3.Y;
                    crossP = new PointF(x, y);

                    if (between(y, p1.Y, p2.Y))//求出的交点是否在线段内
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }

            // Mirror case: p3–p4 is vertical, so the crossing is found on the line through p1–p2
            // at x = p3.X.
            if (Math.Abs(p3.X - p4.X) < 0.000001)
            {
                if (between(p3.X, p1.X, p2.X))
                {
                    float pp = (p2.Y - p1.Y) / (p2.X - p1.X);
                    float x = p3.X;
                    float y = pp * (x - p2.X) + p2.Y;
                    crossP = new PointF(x, y);

                    if (between(y, p3.Y, p4.Y))//求出的交点是否在线段内
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            float pLine1 = (p2.Y - p1.Y) / (p2.X - p1.X);//线段一的斜率
            float pLine2 = (p4.Y - p3.Y) / (p4.X - p3.X);//线段二的斜率

            // Parallel lines, overlapping collinear ones included, are reported as not crossing.
            if (Math.Abs(pLine1 - pLine2) < 0.000001)
            {
                return false;
            }


            //在x轴上的交点
            float xcrosspoint = (p3.Y - p1.Y - (pLine2 * p3.X - pLine1 * p1.X)) / (pLine1 - pLine2);
            // x comes from setting the two line equations equal. Example: (0,0)–(10,10) against
            // (0,5)–(20,5) gives slopes 1 and 0, so x = (5 - 0 - 0) / 1 = 5 and y = 1·(5 - 0) + 0
            // = 5. Since 5 lies within 0..10 and 0..20, the result is true.
            float ycrosspoint = pLine1 * (xcrosspoint - p1.X) + p1.Y;
            crossP = new PointF(xcrosspoint, ycrosspoint);

            if (between(xcrosspoint, p1.X, p2.X) && between(xcrosspoint, p3.X, p4.X))//求出的交点是否在线段内
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True when a lies between X0 and X1 in either order, ends included, with a small
        /// tolerance. Example: between(5, 10, 0) gives 5 - 10 = -5 and 5 - 0 = 5, so the first test
        /// holds.
        /// </summary>
        private static bool between(float a, float X0, float X1)
        {
            double valuseX0 = a - X0;
            double valuseX1 = a - X1;

            if ((valuseX0 < 0.00000001 && valuseX1 > -0.00000001) || (valuseX1 < 0.000001 && valuseX0 > -0.00000001))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool ContansPoint(RectangleF rect, PointF point)
        {
            if (point.X > rect.X && point.X < rect.X + rect.Width && point.Y > rect.Y && point.Y < rect.Y + rect.Height)
                return true;
            return false;
        }

        /// <summary>
        /// 0, 1 and 2 map to Ⅰ, Ⅱ and Ⅲ. Any other value, negatives included, gives Ⅳ.
        /// </summary>
        public static string GetPileLevelStr(int type)
        {
            if (type == 0) return "Ⅰ";
            if (type == 1) return "Ⅱ";
            if (type == 2) return "Ⅲ";
            return "Ⅳ";
        }

        /// <summary>
        /// 数字正则表达式
        /// </summary>
        public readonly static string RegexDecimal = @"^\d+(\.\d+)?$";
        /// <summary>
        /// 整数正则表达式
        /// </summary>
        public readonly static string RegexDigital = @"^[0-9]{1,}$";
    }
}
