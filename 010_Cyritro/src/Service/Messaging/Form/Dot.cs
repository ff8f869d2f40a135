namespace Cyritro.Service.Messaging.Form
{
    /// <summary>
    /// One point of a signature stroke.
    /// </summary>
    public class Dot
    {
        public float X { get; set; }
        public float Y { get; set; }

        public Dot(float x, float y)
        {
            X = x;
            Y = y;
        }
    }
}
