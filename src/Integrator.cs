/*
 * Advances a particle model in time with a short-range pair force. Step stores the model, sums
 * forces on every particle, moves them, then adds dt to the model time. Forces are zeroed after
 * each move, so every step starts from nothing. UpdateConfiguration reads from the model stored by
 * Step, so it needs Step to have run first.
 */
using System;




namespace ClassLibrary1
{
    public class Integrator
    {
        private WorkingModel _model; //модель, для колич параметров
        public Integrator()
        {
        }
        private double dx = 1;
        private double F = 1;
        public double GetTime(WorkingModel model)
        {
            return model.Time;
        }
        public void Step(WorkingModel model)
        {
            _model = model;
            RecalculateForces(model);
            RecalculateVelPos(model);
            model.Time += Const.dt;

        }
        public void RecalculateForces(WorkingModel model) //для молекулярной динамики
        {
            int numb_part = 0;
            foreach (var par in model.Particles) //определение кол-ва частиц
            {
                numb_part++;
            }

            // Every ordered pair is visited, so each particle of a pair gets its own force on its
            // own pass. Particles returns a new array each time, but the Particle objects in it
            // are the stored ones, so adding to F changes the model.
            for (int i = 0; i < numb_part; i++)
            {
                for (int j = 0; j < numb_part; j++)
                {
                    if (j != i) //определение сил дейстаия между двумя частицами
                    {
                        Vector3D x1 = (model.Particles[i].R - model.Particles[j].R);
                        if ((x1.norma() < Const.a_cut))
                        {
                            double np = Const.a_0 / x1.norma();

                            // With np = a_0/r the factor is np^14 - np^8. At r = 1 it is 0. At r =
                            // 0.5 it is 16384 - 256 = 16128, which pushes i away from j along x1.
                            // Between 1 and a_cut it is negative and pulls i toward j.
                            Vector3D f = Const.ConnectEnergy * (Math.Pow(np, 14) - Math.Pow(np, 8)) * Math.Pow(Const.a_0, -2) * x1;

                            model.Particles[i].F = model.Particles[i].F + f; //определение сил, действующих на i-той частицу



                                //для граничных условий, для определения сил со стороны его изображения
                                if (model.Particles[i].number_image_X > 0)
                                {
                                    // An image index above 0 names another particle that receives
                                    // the same force as i. The coordinate constructor sets -1,
                                    // meaning none.
                                    int numb_x = model.Particles[i].number_image_X;
                                    model.Particles[numb_x].F = model.Particles[numb_x].F + f;
                                }
                                if (model.Particles[i].number_image_Y > 0)
                                {
                                    int numb_y= model.Particles[i].number_image_Y;
                                    model.Particles[numb_y].F = model.Particles[numb_y].F + f;
                                }
                               
                        }
                    }
                }
            }
        }
        public void RecalculateVelPos(WorkingModel model)
        {
            foreach(var part in model.Particles)
            {
                // Velocity is updated first, and the new velocity then moves the position. For
                // example, M = 1 and F = 100 along Z give V += 1 on Z, then R moves by 0.01 times
                // the new V.
                part.V = part.V + part.F * (Const.dt / part.M); //с учетом реальных масс/ part.M
                part.R = part.R + part.V * Const.dt;


                part.F = new Vector3D(0, 0, 0);
            }
        }
        public void UpdateConfiguration(WorkingModel model)
        {
            for (int i = 0; i < 2; i++)
            {
                model.Particles[i].V = _model.Particles[i].V;
                model.Particles[i].R = _model.Particles[i].R;
                model.Particles[i].F = _model.Particles[i].F;
            }
        }
    }
}
