using Mivatix.Crs;
using Mivatix.Reg;

namespace ObroRix.Classes
{
    /// <summary>
    /// The three work registers of the REG page (Controller.OrWorkRecorder): recorder 0 follows
    /// the operation (FieldController resets it), 1 and 2 are the user's.
    /// </summary>
    public class WorkRecorderCollection
    {
        readonly WorkRecorder[] recorders = { new WorkRecorder(), new WorkRecorder(), new WorkRecorder() };

        public WorkRecorder this[int index]
        {
            get { return recorders[index]; }
        }

        public void Reset(int index)
        {
            recorders[index].Reset();
        }

        public void Update(Cartesian position, float speed, float workwidth)
        {
            foreach (WorkRecorder recorder in recorders) recorder.Update(position, speed, workwidth);
        }

        /// <summary>
        /// The REG page shows the area (true) or the distance.
        /// </summary>
        public bool DisplayTotalArea { get; set; }

        public bool Pauzed
        {
            get { return recorders[0].Pauzed; }
            set { foreach (WorkRecorder recorder in recorders) recorder.Pauzed = value; }
        }
    }
}
