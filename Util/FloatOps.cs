/*
 * Concatenates any number of float arrays into one new array, in argument order: it first sums
 * their lengths, then copies each element across.
 */
namespace WelviLio.Util
{
    public static class FloatOps
    {
        public static float[] Combine(params float[][] arr)
        {
            var arrLength = arr.Length;
            var totLength = 0;

            for (var i = 0; i < arrLength; ++i)
            {
                totLength += arr[i].Length;
            }

            var floats = new float[totLength];

            var index = 0;

            // A single running index spans all inputs, so {1, 2} and {3} give {1, 2, 3}. A null
            // inner array throws in the length pass, before anything is copied.
            for (var i = 0; i < arrLength; ++i)
            {
                var tempArr = arr[i];
                var tempArrLength = tempArr.Length;
                for (var j = 0; j < tempArrLength; ++j)
                {
                    floats[index] = tempArr[j];
                    ++index;
                }
            }

            return floats;
        }
    }
}
