/*
 * One particle's mass, diameter, velocity, position and accumulated force, plus the indices and
 * flags that boundary handling uses.
 */
namespace ClassLibrary1
{
    public class Particle
    {
        /// <summary>
        /// Index of another particle that also receives this one's force in the integrator. Values
        /// of 0 or below mean none.
        /// </summary>
        public int number_image_X; //для определения граничник усл-й
        public int number_image_Y;
        public int chet_neChet; //для чётных и не чётных слоёв
        /// <summary>
        /// CreateConfig sets this for particles on the outer Y and Z faces of the lattice.
        /// </summary>
        public bool bound;
        private double _m, _d;
        private Vector3D _v, _r, _f;
        public double M
        {
            get { return _m; }
            set { _m = value; }
        }
        public double D
        {
            get { return _d; }
            set { _d = value; }
        }
        public Vector3D V
        {
            get { return _v; }
            set { _v = value; }
        }
        public Vector3D R
        {
            get { return _r; }
            set { _r = value; }
        }
        public Vector3D F
        {
            get { return _f; }
            set { _f = value; }
        }

        /// <summary>
        /// Mass starts at DefaultMass and diameter at DefaultDiameter.
        /// </summary>
        public Particle() //кр-р без параметров
        {
            // Unlike the coordinate constructor, this one leaves the image indices at 0. The
            // integrator treats 0 as no image as well.
            R = new Vector3D();
            F = new Vector3D();
            V = new Vector3D();
            M = Const.DefaultMass;
            D = Const.DefaultDiameter;
            bound = false;
        }

        public Particle(double x, double y, double z) //кр-р с координ
        {
            R = new Vector3D(x, y, z);
            F = new Vector3D();
            V = new Vector3D();
            M = Const.DefaultMass;
            D = Const.DefaultDiameter;
            bound = false;
            number_image_X = -1;
            number_image_Y = -1;
        }
    }
}
