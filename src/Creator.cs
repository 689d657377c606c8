/*
 * Builds a model with two default particles one unit apart on Z. That is the spacing a_0, where
 * the pair force is zero.
 */
namespace ClassLibrary1
{
    public class Creator
    {
        public WorkingModel Create()
        {
            WorkingModel model = new WorkingModel();
            Particle particle1 = new Particle(0, 0, 0);
            Particle particle2 = new Particle(0, 0, 1);
            model.Add(particle1);
            model.Add(particle2);
            return model;
        }
    }
}
