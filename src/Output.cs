/*
 * Writes a model snapshot to a text file in an XYZ-like layout: a particle count line, a fixed
 * comment line, then one line per particle. Each particle line holds a C label, its position and
 * its Z velocity.
 */
using System;
using System.IO;
using System.Globalization;

namespace ClassLibrary1
{
    public class Output
    {
        private string file_name;
        public Output(string file)
        {
            file_name = file;
        }
        public void SaveCurrentConfiguration(WorkingModel model, string ffile)
        {
            file_name = ffile;
            // StreamWriter given a path creates or overwrites the file. The name passed here
            // replaces the one given to the constructor.
            StreamWriter fout = new StreamWriter(file_name);

            int number_particles = 0;
            foreach (var p in model.Particles)  //определение кол-ва атомов
            {
                number_particles++;
            }

            fout.Write(number_particles.ToString() + "\r\n");
            fout.Write("asdasd \r\n");

            number_particles = 0;
            foreach (var p in model.Particles) //запись в файл координат атомов
            {
                if (number_particles == 49)
                {
                    number_particles = 49;
                }

                string str_line;
                // Invariant culture keeps '.' as the decimal separator, whatever the machine's
                // locale.
                str_line ="C  " + p.R.X.ToString(CultureInfo.InvariantCulture)+"  "  + p.R.Y.ToString(CultureInfo.InvariantCulture)+"  "  + p.R.Z.ToString(CultureInfo.InvariantCulture) +"  "+ p.V.Z.ToString(CultureInfo.InvariantCulture)+ "\r\n";

                fout.Write(str_line);

                number_particles++;
            }
            fout.Close();
        }
    }
}
