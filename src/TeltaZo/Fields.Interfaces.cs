namespace TeltaZo
{
    public static partial class Fields
    {
        /// <summary>
        /// A date field definition; it has only the common definition members.
        /// </summary>
        public interface IDate : IDefinition
        {
        }

        /// <summary>
        /// A colour field definition; it has only the common definition members.
        /// </summary>
        public interface IColor : IDefinition
        {
        }
    }
}
