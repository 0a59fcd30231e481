/* Stand-in for the Windows shell32 icon call part 017 makes: no file holds Windows icons here, so
   ExtractIconEx finds none and leaves the handles as they are. */
int ExtractIconEx(const void *file, int index, void **large, void **small, unsigned int count)
{
    return 0;
}
