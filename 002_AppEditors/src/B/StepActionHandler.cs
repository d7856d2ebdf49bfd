namespace B
{
    public delegate void StepActionHandler(object sender, StepEventArgs e);
}
