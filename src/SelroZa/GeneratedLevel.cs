namespace SelroZa
{
    /// <summary>
    /// One tower step: the obstacle code that the build switches turn into a prefab.
    /// </summary>
    public class GeneratedLevel
    {
        public int obstacle;

        public GeneratedLevel(int obstacle)
        {
            this.obstacle = obstacle;
        }
    }
}
