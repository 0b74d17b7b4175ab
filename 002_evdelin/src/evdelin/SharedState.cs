namespace evdelin {
}
